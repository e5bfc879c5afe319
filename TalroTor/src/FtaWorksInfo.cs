/*
 * Carries authorship and contact details, an unsaved-changes flag and a creation date, as a
 * serializable set of plain get/set properties that check none of their values.
 */
using System;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 作品溯源信息类
    /// </summary>
    [Serializable]
    class FtaWorksInfo
    {
        /// <summary>
        /// 表示用户是否需要保存设计内容，默认为false。
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// 表示用户是否需要保存设计内容
        /// </summary>
        public bool IsChanged
        {
            // Starts false on a new object, so nothing counts as changed until some code sets it
            // true.
            get { return isChanged; }
            set { isChanged = value; }
        }
        private string authors;      //作者
        /// <summary>
        /// 作者
        /// </summary>
        public string Authors
        {
            get { return authors; }
            set { authors = value; }
        }

        //创建日期
        private DateTime createDateTime = DateTime.Now.Date;

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDateTime
        {
            // The field is filled at construction with today's date at midnight, because .Date
            // drops the time of day; it stays fixed unless the setter replaces it.
            get { return createDateTime; }
            set { createDateTime = value; }
        }
        /// <summary>
        /// The string fields start null and stay null until set, so readers should expect null for
        /// any detail never entered.
        /// </summary>
        private string company;     //创建人单位或机构
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        private string industry;  //所属行业
        public string Industry
        {
            get { return industry; }
            set { industry = value; }
        }
        private string qq;          //创建人QQ
        public string Qq
        {
            get { return qq; }
            set { qq = value; }
        }
        private string phoneNumber;   //创建人电话号码
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        private string email;         //创建人邮箱
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
