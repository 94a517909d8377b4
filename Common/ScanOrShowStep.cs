namespace Common
{
    /// <summary>
    /// 显示步骤
    /// </summary>
    public enum ScanOrShowStep
    {
        /// <summary>
        /// 1.正初始化USB驱动...
        /// </summary>
        ScanStepOne = 0,

        /// <summary>
        /// 2.请连接手机...
        /// </summary>
        ScanStepTwo = 1,

        /// <summary>
        /// 3.正识别手机...
        /// </summary>
        ScanStepThree = 2,

        /// <summary>
        /// 4.手机已正常连接...
        /// </summary>
        ScanStepFour = 3
    }
}
