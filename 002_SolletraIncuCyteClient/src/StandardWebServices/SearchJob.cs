using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SearchJob
    {
        private int jobIDField;
        private int? parentJobIDField;
        private string nameField;
        private string creatorField;
        private DateTime createdAtField;
        private DateTime? completedAtField;
        private string labelField;
        private string cellTypeField;
        private JobTypeCode jobTypeField;
        private int vesselIDField;
        private DateTime? vesselFirstScannedAtField;
        private DateTime? vesselLastScannedAtField;
        private string vesselTypeNameField;
        private int vesselTypeIDField;
        private bool hasErrorsField;
        private bool phaseOnField;
        private bool color1OnField;
        private bool color2OnField;
        private string color1NameField;
        private string color2NameField;
        private JobStatusTypeCode jobStatusField;
        private bool isOpenEndedField;
        private string cubeField;
        private string magnificationField;
        private int creatorIDField;
        private AcquisitionTypeCode acquisitionTypeField;
        private string processingDefinitionNameField;
        private string notesField;
        
        public int JobID
        {
            get { return jobIDField; }
            set { jobIDField = value; }
        }

        public int? ParentJobID
        {
            get { return parentJobIDField; }
            set { parentJobIDField = value; }
        }

        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        public string Creator
        {
            get { return creatorField; }
            set { creatorField = value; }
        }

        public DateTime CreatedAt
        {
            get { return createdAtField; }
            set { createdAtField = value; }
        }
        
        public DateTime? CompletedAt
        {
            get { return completedAtField; }
            set { completedAtField = value; }
        }

        public string Label
        {
            get { return labelField; }
            set { labelField = value; }
        }

        public string CellType
        {
            get { return cellTypeField; }
            set { cellTypeField = value; }
        }

        public JobTypeCode JobType
        {
            get { return jobTypeField; }
            set { jobTypeField = value; }
        }

        public int VesselID
        {
            get { return vesselIDField; }
            set { vesselIDField = value; }
        }

        public DateTime? VesselFirstScannedAt
        {
            get { return vesselFirstScannedAtField; }
            set { vesselFirstScannedAtField = value; }
        }

        public DateTime? VesselLastScannedAt
        {
            get { return vesselLastScannedAtField; }
            set { vesselLastScannedAtField = value; }
        }

        public string VesselTypeName
        {
            get { return vesselTypeNameField; }
            set { vesselTypeNameField = value; }
        }
        
        public int VesselTypeID
        {
            get { return vesselTypeIDField; }
            set { vesselTypeIDField = value; }
        }

        public bool HasErrors
        {
            get { return hasErrorsField; }
            set { hasErrorsField = value; }
        }

        public bool PhaseOn
        {
            get { return phaseOnField; }
            set { phaseOnField = value; }
        }

        public bool Color1On
        {
            get { return color1OnField; }
            set { color1OnField = value; }
        }

        public bool Color2On {
            get { return color2OnField; }
            set { color2OnField = value; }
        }

        public string Color1Name
        {
            get { return color1NameField; }
            set { color1NameField = value; }
        }

        public string Color2Name
        {
            get { return color2NameField; }
            set { color2NameField = value; }
        }

        public JobStatusTypeCode JobStatus
        {
            get { return jobStatusField; }
            set { jobStatusField = value; }
        }

        public bool IsOpenEnded
        {
            get { return isOpenEndedField; }
            set { isOpenEndedField = value; }
        }

        public string Cube
        {
            get { return cubeField; }
            set { cubeField = value; }
        }

        public string Magnification
        {
            get { return magnificationField; }
            set { magnificationField = value; }
        }
        
        public int CreatorID {
            get { return creatorIDField; }
            set { creatorIDField = value; }
        }

        public AcquisitionTypeCode AcquisitionType
        {
            get { return acquisitionTypeField; }
            set { acquisitionTypeField = value; }
        }

        public string ProcessingDefinitionName
        {
            get { return processingDefinitionNameField; }
            set { processingDefinitionNameField = value; }
        }

        public string Notes
        {
            get { return notesField; }
            set { notesField = value; }
        }
    }
}
