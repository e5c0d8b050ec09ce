namespace ZalsaLin.Steuerelemente
{
    using System.Windows;
    
    
    /// <summary>
    /// zalsalindestyle
    /// </summary>
    public partial class zalsalindestyle : ResourceDictionary {
    }
}
