#!/usr/bin/env python3
"""Stand-in for the licence web service (LicenseManager.asmx), which can't be had here.

It answers the three SOAP calls that MiraVia's LicenseManager makes (checkStatusByServer,
checkStatusByServerDemo, activateUser) on 127.0.0.1, and always refuses: each answer is false with
an error message. Usage: license_server.py [port] (default 18080).
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

NS = 'http://tempuri.org/'
ERRMSG = 'ライセンスが確認できませんでした。'
# the out parameters of each call, after its bool result
OUTS = {'checkStatusByServer': ['validTime', 'errmsg'],
        'checkStatusByServerDemo': ['errmsg'],
        'activateUser': ['errmsg']}


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1, so that the client's Expect: 100-continue is answered at once
    protocol_version = 'HTTP/1.1'

    def do_POST(self):
        self.rfile.read(int(self.headers.get('Content-Length', 0)))
        method = self.headers.get('SOAPAction', '').strip('"')[len(NS):]
        if method not in OUTS:
            self.send_error(404)
            return
        outs = ''.join('<%s>%s</%s>' % (o, ERRMSG if o == 'errmsg' else '', o) for o in OUTS[method])
        body = ('<?xml version="1.0" encoding="utf-8"?>'
                '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                '<%sResponse xmlns="%s"><%sResult>false</%sResult>%s</%sResponse>'
                '</soap:Body></soap:Envelope>' % (method, NS, method, method, outs, method)).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 18080), Handler).serve_forever()
