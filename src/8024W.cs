/*
 * Shows a modal settings form for one I/O module and reports any load failure to EventCenter under
 * the module ID.
 */
using System;
using System.Windows.Forms;

namespace LANNOTRA
{
    using IOModuleCollect;

    public class I8024W:IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                frmI8024W frm = new frmI8024W(io);
                // ShowDialog blocks until the form closes, and only an OK result reaches the title
                // update.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.Text = io.module.ID + "====Slot[" + io.slotLocate + "]";
                }
                frm.Dispose();                                                                                                                                       
            }
            catch (Exception ex)
            {
               // Exceptions from building or showing the form are reported here instead of
               // reaching the caller.
               EventCenter.Raise(io.module.ID + " Load Form Failed", ex.Message);
            }
        }
    }
}
