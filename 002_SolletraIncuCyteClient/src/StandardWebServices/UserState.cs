namespace Solletra.IncuCyte.Client.StandardWebServices
{
    using Solletra.IncuCyte.Models.Domain.Users;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserState : IUserState
    {
        private int idField;

        private string userNameField;

        private string passwordField;

        private bool availableField;

        private UserPermissionLevelTypeCode permissionLevelField;

        private bool cloakedField;

        Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode IUserState.PermissionLevel
        {
            get
            {
                return (Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode)System.Enum.Parse(
                    typeof(Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode),
                    this.PermissionLevel.ToString());
            }
        }

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public bool Available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }

        public UserPermissionLevelTypeCode PermissionLevel {
            get {
                return this.permissionLevelField;
            }
            set {
                this.permissionLevelField = value;
            }
        }

        public bool Cloaked {
            get {
                return this.cloakedField;
            }
            set {
                this.cloakedField = value;
            }
        }
    }
}
