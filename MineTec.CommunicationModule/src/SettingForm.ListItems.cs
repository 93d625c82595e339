/*
 * Declares small helper types nested in the settings dialog. ListBoxItem pairs display text and an
 * id with the entity it stands for. Province holds a name with its list of City entries. The
 * dialog class also keeps a constant tag suffix string.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel;

using MineTec.CommunicationBLL;
using System.Collections.Generic;


using MineTec.CommunicationBLL.Model;
using System.Windows.Forms;
using MineTec.ShellBLL;
namespace MineTec.CommunicationModule
{
    public partial class SettingForm : DZSettingForm
    {
        private static readonly string MUTEX_TAG_STRING = "(互斥)";
        /// <summary>
        /// 列表选项
        /// </summary>
        protected class ListBoxItem
        {
            public string Text
            {
                get;
                set;
            }
            public string Id
            {
                get;
                set;
            }

            /// <summary>
            /// 列表入选项下的实体
            /// </summary>
            public object Model
            {
                get;
                set;
            }

            /// <summary>
            /// List controls show an item by calling ToString, so returning Text makes the box
            /// display the label while Id and Model travel with the selected item.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }


        /// <summary>
        /// 省份
        /// </summary>
        protected class Province
        {
            public Province()
            {
                // Cities starts as an empty list, so code can add cities straight away without
                // checking for null.
                Cities = new List<City>();
            }
            /// <summary>
            /// 省份名称
            /// </summary>
            public string Name { set; get; }
            /// <summary>
            /// 省份下的市
            /// </summary>
            public List<City> Cities { set; get; }
        }
        /// <summary>
        /// 市
        /// </summary>
        protected class City
        {
            /// <summary>
            /// 市名称
            /// </summary>
            public string Name { get; set; }
        }
    }
}
