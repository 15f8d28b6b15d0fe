using System.CodeDom.Compiler;

namespace AppModels
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources2
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources2()
        {

        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("\u00A0.\u2006", typeof(Resources2).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap DefaultIcon06
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString632(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _24_settings_orange17777
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString633(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap a23logo_b
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString634(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap a23logo_ss
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString635(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap a23logo1111
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString636(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PlaceholderImage
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString637(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PlaceholderImageAlt
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString638(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap accicon
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString639(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap block_junk_mail
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString640(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap capnhat
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString641(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap capnhat1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString642(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap capnhat2
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString643(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap comment_add_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString644(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap configuration_edit12
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString645(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string eulaContent
        {
            get
            {
                return ResourceManager.GetString(Localization.StringPool.GetString646(), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap excel
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString647(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap favicon__5_
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString648(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString649(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_with_file
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString650(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap get_mail
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString651(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap hotro
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString652(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap hotro1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString653(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_delete
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString654(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_file_data
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString655(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_file_data1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString656(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_taikhoan
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString657(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_taikhoan_500px
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString658(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iconexcelmau
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString659(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icons8_cancel_20
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString660(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icons8_check_20
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString661(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap line
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString662(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap login_taikhoan_100px
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString663(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loop_16
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString664(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MAUEX1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString665(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Nhapfileex_b1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString666(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Nhapfileex_b2
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString667(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString668(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play__1_
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString669(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play24
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString670(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remove_user
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString671(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap send
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString672(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap send1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString673(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SocialSharing_Icon
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString674(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SocialSharing_Icon24
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString675(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString676(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_sign__1_
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString677(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString678(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString679(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top___slogan
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString680(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UPANH_b1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString681(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UPANH_b2
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString682(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Update
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString683(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap upfile_b1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString684(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap upfile_b2
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString685(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap upfile_b3
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString686(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap upfile_b4
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString687(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap users
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString688(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap viettiengviet_B1
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString689(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap viettiengviet_B2
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString690(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap viettiengviet_B3
        {
            get
            {
                object obj = ResourceManager.GetObject(Localization.StringPool.GetString691(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
