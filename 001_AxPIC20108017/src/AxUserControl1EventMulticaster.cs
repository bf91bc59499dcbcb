/*
 * Implements the __UserControl1 interface and stores the AxUserControl1 instance passed to its
 * constructor.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace AxPIC_20108017
{
    /// <summary>
    /// No class interface is generated, so COM clients see only the implemented __UserControl1
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxUserControl1EventMulticaster : PIC_20108017.__UserControl1
    {
        private AxUserControl1 parent;
        public AxUserControl1EventMulticaster(AxUserControl1 parent) {
            this.parent = parent;
        }
    }
}
