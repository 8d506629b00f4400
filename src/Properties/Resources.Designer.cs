namespace LCR1100.Properties
{
    /// <summary>
    /// 强类型资源类: 窗口图标与启动界面图标
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LCR1100.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon gw
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("gw"); }
        }

        internal static System.Drawing.Icon AB_32
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("AB_32"); }
        }

        internal static System.Drawing.Icon gw_app_icon1
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("gw_app_icon1"); }
        }
    }
}
