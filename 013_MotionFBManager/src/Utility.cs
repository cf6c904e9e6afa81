/*
 * Turns a relative path into one based on the folder holding the running assembly, so the result
 * does not depend on the process's current directory.
 */
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace MotionFBManager
{
    public class Utility
    {
        /// <summary>
        /// 実行アセンブリのフォルダを基準にパスを結合する
        /// </summary>
        /// <param name="path">相対パス</param>
        /// <returns>結合したパス</returns>
        internal string ResolvePath(string path)
        {
            Assembly execAssembly = Assembly.GetExecutingAssembly();
            string assemblyPath = execAssembly.Location;
            string basePath = Path.GetDirectoryName(assemblyPath);
            // If path is already absolute, Path.Combine returns it unchanged and the base folder
            // is ignored.
            return Path.Combine(basePath, path);
        }
    }
}
