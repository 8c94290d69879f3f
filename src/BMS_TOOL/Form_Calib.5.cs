namespace BMS_TOOL
{
    public partial class Form_Calib : System.Windows.Forms.Form
    {
        #region 设备处理（标定页议题完成）
        /// <summary>
        /// 每2秒刷新页面数据
        /// </summary>
        private void UpdatePageHandle()
        {
        }

        /// <summary>
        /// 执行页面置位的标定任务
        /// </summary>
        private void CalibPageHandle()
        {
        }
        #endregion
    }
}
