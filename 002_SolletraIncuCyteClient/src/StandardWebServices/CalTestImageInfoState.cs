using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class CalTestImageInfoState : BlenderImageInfoState
    {
        private int idField;
        private DateTime dateTimeField;
        private CalTestImageTypeCode imageTypeField;
        private string calTestImageSiteFriendlyNameField;
        private string calTestImageSiteFilePrefixField;

        public int ID
        {
            get { return idField; }
            set { idField = value; }
        }

        public DateTime DateTime
        {
            get { return dateTimeField; }
            set { dateTimeField = value; }
        }

        public CalTestImageTypeCode ImageType {
            get { return imageTypeField; }
            set { imageTypeField = value; }
        }

        public string CalTestImageSiteFriendlyName
        {
            get { return calTestImageSiteFriendlyNameField; }
            set { calTestImageSiteFriendlyNameField = value; }
        }

        public string CalTestImageSiteFilePrefix
        {
            get { return calTestImageSiteFilePrefixField; }
            set { calTestImageSiteFilePrefixField = value; }
        }
    }
}
