using System.Drawing;

namespace WindowsFormsAppHID
{
    /// <summary>
    /// 用户配置: the values that ConfigFileLoad reads from Properties.Settings and ConfigFileSave
    /// writes back.
    /// </summary>
    public class Config
    {
        public string version;
        public int locationX;
        public int locationY;
        public int formWidth;
        public int formHeight;
        public string hidPath;
        public int showLength;
        public string sendStr;
        public Font font;
        public Color foreColor;
        public Color backColor;
        public int splitterDist;
        public int autoSendInterval;
        public bool sendLog;
    }

    /// <summary>
    /// One entry of the CRC tool's algorithm list: its name and its polynomial.
    /// </summary>
    public class CRCMode
    {
        public string name;
        public string algo;
    }
}
