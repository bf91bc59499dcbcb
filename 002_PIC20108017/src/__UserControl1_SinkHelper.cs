/*
 * Declares a hidden COM class that exposes only the __UserControl1 interface and holds one public
 * integer, starting at zero.
 */
namespace PIC_20108017 {
    using System.Runtime.InteropServices;
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __UserControl1_SinkHelper : __UserControl1 {
        
        public int m_dwCookie;

        internal __UserControl1_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
}
