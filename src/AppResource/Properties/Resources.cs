/*
 * Builds the program icon from an embedded resource, reading it anew on every access to Logo.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Solredex.CC.AppResource.Properties
{
    /// <summary>
    /// 程序资源
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// 程序图标
        /// </summary>
        public static Icon Logo
        {
            get
            {
                // A misspelled resource name yields a null stream, which makes the Icon
                // construction fail.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solredex.CC.AppResource.Logo.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
