namespace MiraVia.jp.co.zensator.tools { 
    
    
    /// <remarks/>
    public class activateUserCompletedEventArgs : System.EventArgs {
    }
}
