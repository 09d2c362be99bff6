namespace MiraVia.jp.co.zensator.tools { 
    
    
    /// <remarks/>
    public class checkStatusByServerCompletedEventArgs : System.EventArgs {
    }
}
