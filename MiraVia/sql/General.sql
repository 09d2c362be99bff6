-- General: キーと値の保存先
CREATE TABLE general (
    general_key NVARCHAR(100) NOT NULL PRIMARY KEY,
    val1 NVARCHAR(4000)
);
