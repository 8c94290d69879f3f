using System;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : System.Windows.Forms.Form
    {
        /// <summary>
        /// 页面任务标志（静态，后台线程读取）
        /// </summary>
        public class Task
        {
            public static bool IsGetBatID = false;
            public static bool IsSetBatID = false;
            public static bool IsChangeCompany = false;
            public static bool IsSuperPermissions = false;
            public static bool IsGetDtuIP = false;
            public static bool IsSetDtuIP = false;
            public static bool IsGetFunc = false;
            public static bool IsSetFunc = false;
            public static bool IsDtuTest = false;
            public static bool IsDtuTestTime = false;
            public static bool IsSleep = false;
            public static bool IsTestGo = false;
        }

        #region 模式切换
        /// <summary>
        /// BMS模式变化时重建DTU信息表，用户公司变化时重建界面
        /// </summary>
        private void BmsModeChange()
        {
            if (BmsData.BmsMode != LastBmsMode)
            {
                LastBmsMode = BmsData.BmsMode;
                this.Invoke(new EventHandler(delegate
                {
                    InitDataGridViewDtuInfo(LastBmsMode);
                }));
            }
            if (EnrollInfo.UserCompany != LastUserCompany)
            {
                LastUserCompany = EnrollInfo.UserCompany;
                this.Invoke(new EventHandler(delegate
                {
                    InitInterface();
                }));
            }
        }
        #endregion

        #region 测试记录（测试页议题完成）
        private string GetErrorState(int pack_addr)
        {
            return "";
        }

        private bool SaveExecel(DateTime start)
        {
            return false;
        }

        private bool SaveBrivaDorMES(DateTime start)
        {
            return false;
        }

        private string GfMesProcessCheck()
        {
            return "";
        }

        private string GfMesHandle()
        {
            return "";
        }

        private void InitTodayCount()
        {
        }

        private void SaveTodayCount()
        {
        }

        private void LogWrite(string text)
        {
        }
        #endregion
    }
}
