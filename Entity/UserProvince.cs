namespace Entity
{
    /// <summary>
    /// 登录用户所属的省、市、区、营业厅
    /// </summary>
    public class UserProvince
    {
        public string provinceId { get; set; }
        public string cityId { get; set; }
        public string areaId { get; set; }
        public string hallId { get; set; }
    }
}
