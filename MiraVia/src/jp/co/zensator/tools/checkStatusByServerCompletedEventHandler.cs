namespace MiraVia.jp.co.zensator.tools { 
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void checkStatusByServerCompletedEventHandler(object sender, checkStatusByServerCompletedEventArgs e);
}
