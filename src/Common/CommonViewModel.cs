namespace 配音神器.Common
{
    /// <summary>
    /// 主窗口的 DataContext。MainWindow.xaml 没有从它绑定的数据：各菜单以自己的图标路径为 DataContext，
    /// 登录状态由 loginBtnShow 的 Content 与 Tag 给出
    /// </summary>
    public class CommonViewModel
    {
    }
}
