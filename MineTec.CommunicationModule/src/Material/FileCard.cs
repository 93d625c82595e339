/*
 * Card for one document file, built either from a local path or from a stored material. It shows
 * the file name, the size in KB or MB and an icon chosen by extension. When selectable, a click on
 * any part flips IsSelected, which swaps the border color and check icon, and then raises
 * CardSelected so the owner can react.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeldeRio.Utility;
using MineTec.WeiXinModel.MaterialModel;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Material
{
    public partial class FileCard : UserControl
    {
        /// <summary>
        /// 点击选中事件
        /// </summary>
        public EventHandler CardSelected;

        private string _path;
        private WeiXinMaterialInFo _info;
        public WeiXinMaterialInFo Model
        {
            get { return _info; }
        }

        private bool isSelected;
    /// <summary>
    /// 选中
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        set
        {
            // There is no equality check, so every set re-applies the border color and icon even
            // when the value is unchanged.
            isSelected = value;
            if (isSelected)
            {
                Pan_Main.BorderColor = ColorTranslator.FromHtml("#00a8ff");
                this.Pic_Select.Image = MineTec.CommunicationModule.Properties.Resources.article_select_blue;
            }
            else
            {
                Pan_Main.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                this.Pic_Select.Image = MineTec.CommunicationModule.Properties.Resources.article_select_gray;
            }
        }
    }
    public FileCard(string path, bool canSelect = true)
    {
        InitializeComponent();

        this._path = path;
        // With canSelect false, the check icon is hidden and no click handlers are attached, so
        // the card only displays.
        Pic_Select.Visible = canSelect;
        init();
        Pic_Img.Image = setFileImage();

        if (canSelect)
        {
            // Every child gets the handler as well, because a click on a child control is raised
            // on that child, not on the card.
            this.Click += this_Click;
            Pic_Img.Click += this_Click;
            Pic_Select.Click += this_Click;
            Lab_Length.Click += this_Click;
            Lab_Name.Click += this_Click;
            Pan_Main.Click += this_Click;
        }
    }

    /// <summary>
    /// Reads the name, size and format from the material instead. _path stays null, which makes
    /// init and setFileImage use the material.
    /// </summary>
    public FileCard(WeiXinMaterialInFo info, bool canSelect = true)
    {
        InitializeComponent();

        this._info = info;
        Pic_Select.Visible = canSelect;
        init();
        Pic_Img.Image = setFileImage();

        if (canSelect)
        {
            this.Click += this_Click;
            Pic_Img.Click += this_Click;
            Pic_Select.Click += this_Click;
            Lab_Length.Click += this_Click;
            Lab_Name.Click += this_Click;
            Pan_Main.Click += this_Click;
        }
    }
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void this_Click(object sender, EventArgs e)
        {
            // CardSelected gets null event args; handlers read the new state from IsSelected.
            IsSelected = !IsSelected;
            if (CardSelected != null)
            {
                CardSelected(this, null);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // A non-empty path takes priority: the name comes from the path and the size from the
            // file on disk.
            if (!string.IsNullOrEmpty(_path))
            {
                System.IO.FileInfo info = new System.IO.FileInfo(_path);
                Lab_Name.Text = info.Name;
                long length = _path.GetFileLength();
                double lengthInKB = length.ToKB();
                // Sizes under 1000 by ToKB are shown in KB; larger ones are converted with ToMB.
                // Both numbers are printed with default formatting.
                if (lengthInKB < 1000)
                {
                    Lab_Length.Text = string.Format("{0}KB", lengthInKB);
                }
                else
                {
                    double lengthInMB = length.ToMB();
                    Lab_Length.Text = string.Format("{0}MB", lengthInMB);
                } 
            }
            else
            {
                // Name plus MaterialFormat, which serves as the extension, with the stored
                // MaterialLength as the size.
                Lab_Name.Text = _info.Name + _info.MaterialFormat;
                long length = _info.MaterialLength;
                double lengthInKB = length.ToKB();
                if (lengthInKB < 1000)
                {
                    Lab_Length.Text = string.Format("{0}KB", lengthInKB);
                }
                else
                {
                    double lengthInMB = length.ToMB();
                    Lab_Length.Text = string.Format("{0}MB", lengthInMB);
                } 
            }
        }

        /// <summary>
        /// 设置文件预览图
        /// </summary>
        private Image setFileImage()
        {
            // Path extensions are lower-cased before matching, but MaterialFormat is matched as
            // stored. So a material format of ".DOCX" gets the generic icon.
            string extension = string.IsNullOrEmpty(_path) ? _info.MaterialFormat : System.IO.Path.GetExtension(_path).ToLower();
            switch (extension)
            {
                case ".ppt":
                case ".pptx":
                    return MineTec.CommunicationModule.Properties.Resources.file_powerpoint;
                case ".xls":
                case ".xlsx":
                    return MineTec.CommunicationModule.Properties.Resources.file_excel;
                case ".doc":
                case ".docx":
                    return MineTec.CommunicationModule.Properties.Resources.file_word;
                // Anything other than the PowerPoint, Excel or Word extensions listed falls back
                // to the generic file icon.
                default:
                    return MineTec.CommunicationModule.Properties.Resources.file_other;
            }
        }
    }
}
