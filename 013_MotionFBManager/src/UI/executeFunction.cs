using ExpertIF;

namespace MotionFBManager.UI
{
    /// <summary>
    /// The registration that ProgressDialogForm runs on its worker thread: it calls the dialog's
    /// UpdateProgress once per planned step and answers whether the registration succeeded.
    /// </summary>
    public delegate bool executeFunction(ProgressDialogForm dialog, ApplicationWrapper appli, StationGroupList groupList, string fontFamily);
}
