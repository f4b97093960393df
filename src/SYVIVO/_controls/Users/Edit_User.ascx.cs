/*
 * This form lets an administrator create, edit and delete one site user inside a container
 * control. DefaultEditNew and DefaultEditLoad both go to LoadUser, which records CurrentId and
 * fills the fields from the UserProfile, its first mobile number and the e-mail of its first
 * address-type record. The container's buttons come back through ContainerControl_ButtonsClick.
 * Save either creates a membership account with a new profile or updates the names, adds any
 * missing phone or address row, saves the request's shared context and reloads. Delete removes the
 * user through Membership when a sign-in exists, and otherwise removes the profile alone.
 */
using System;
using System.Linq;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DalreRen;
using SYVIVO.BL.Security;
using BL.BIZControls;
using BL.BetterControls;

namespace SYVIVO._controls.Users {
    public class Edit_User : BIZEditControl, IBIZControlDefaultMethods {

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected HtmlGenericControl formscroll;
        protected HtmlGenericControl oneFormpart;
        protected _Textbox txtUserName;
        protected PlaceHolder phPassword;
        protected _Textbox txtPassword;
        protected _CustomValidator valCreate;
        protected _Textbox txtFirstName;
        protected _Textbox txtLastName;
        protected _Textbox txtMobile;
        protected _Textbox txtEmail;

        /// <summary>
        /// The list loads and the typed new-edit overload do nothing for this form, so only
        /// DefaultEditNew() and DefaultEditLoad reach LoadUser.
        /// </summary>
        public void DefaultListLoad() { }
        public void DefaultListLoad(Guid Id, string loadByType) { }

        public void DefaultEditNew() { LoadUser(Guid.Empty); }

        public void DefaultEditNew(Guid Id, string editByType) { }

        public void DefaultEditLoad(Guid Id) { LoadUser(Id); }

        protected void Page_Load(object sender, EventArgs e) {
            // InitLoaded ends up true in every case. No fields are loaded here; that waits for
            // DefaultEditNew or DefaultEditLoad.
            if (!IsPostBack || !InitLoaded) {
                InitLoaded = true;
            }
        }
        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            // Without a container no title, buttons or handlers are wired up, so Save and Delete
            // are never reached.
            if (ContainerControl != null) {
                ContainerControl.Title = "Administrera användare";
                ContainerControl.ButtonsClick += ContainerControl_ButtonsClick;
                // The fourth flag is true for a super-admin or for a holder of SYS_USERADMIN.
                ContainerControl.ShowButtons(true, true, true, SecurityBL.HasSysFunction("SYS_USERADMIN"));
                if (ModalContainerControl != null) {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    ModalContainerControl.FormScrollStyleChanged += ModalContainerControl_FormScrollStyleChanged;
                }
                // Putting valCreate in the save group lets Save report a failed account creation
                // together with the save validators.
                valCreate.ValidationGroup = ContainerControl.ValGroupSave;
            }
        }

        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e) {
            // Copies the container's scroll style onto the inner form part so both scroll alike.
            oneFormpart.Attributes["style"] = formscroll.Attributes["style"];
        }
        private void ContainerControl_ButtonsClick(object sender, ActionType actionType) {
            switch (actionType) {
                // Save and SaveClose both run Save; any closing is left to the container. Other
                // action types are ignored.
                case ActionType.Save:
                case ActionType.SaveClose:
                    Save();
                    break;
                case ActionType.Delete:
                    Delete();
                    break;
            }
        }
        public void LoadUser(Guid userId) {
            InitLoaded = true;
            // On the next postback, Save and Delete act on CurrentId.
            CurrentId = userId;
            // The sign-in account is made with the user; afterwards its name is only shown.
            phPassword.Visible = userId == Guid.Empty;
            txtUserName.ReadOnly = userId != Guid.Empty;
            txtUserName.Text = txtFirstName.Text = txtLastName.Text = txtMobile.Text = txtEmail.Text = "";
            if (userId != Guid.Empty) {
                SYVIVOEntities ent = BaseBL.GetEnt();
                UserProfile up = ent.UserProfiles.Where(q => q.UserId == userId).FirstOrDefault<UserProfile>();
                // A user that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (up == null) { LoadUser(Guid.Empty); return; }
                // A profile without a sign-in keeps an empty user name.
                if (up.aspnet_Users != null) txtUserName.Text = up.aspnet_Users.UserName;
                txtFirstName.Text = up.FirstName;
                txtLastName.Text = up.LastName;
                UserPhoneNumber phone = up.UserPhoneNumbers.FirstOrDefault(q => q.PhoneNumberTypeKey == BaseBL.PHONETYPE_MOBILE);
                if (phone != null) txtMobile.Text = phone.Number;
                UserAdresses adr = up.UserAdresses.FirstOrDefault(q => q.AddressTypeKey == BaseBL.ADDRESSTYPE_ADDRESS);
                if (adr != null) txtEmail.Text = adr.Addresses.Email;
            }
        }
        private void Save() {
            // When validation failed, nothing is saved and the fields keep what the user typed.
            if (Page.IsValid) {
                SYVIVOEntities ent = BaseBL.GetEnt();
                UserProfile up = null;
                UserPhoneNumber phone = null;
                UserAdresses adr = null;
                // A user that was deleted meanwhile is made anew, which asks for a password.
                if (CurrentId == Guid.Empty || !ent.UserProfiles.Any(q => q.UserId == CurrentId)) {
                    MembershipCreateStatus status;
                    // The provider writes the account at once, while the profile waits for
                    // SaveChanges below. The account is approved (true), so it can sign in.
                    MembershipUser user = Membership.CreateUser(txtUserName.Text, txtPassword.Text, txtEmail.Text, null, null, true, out status);
                    if (user == null) {
                        // For example, a DuplicateEmail status gives "Användaren kunde inte skapas
                        // (DuplicateEmail)".
                        valCreate.ErrorMessage = status == MembershipCreateStatus.DuplicateUserName ? "Användarnamnet är upptaget"
                            : status == MembershipCreateStatus.InvalidPassword ? "Ogiltigt lösenord"
                            : "Användaren kunde inte skapas (" + status + ")";
                        valCreate.IsValid = false;
                        return;
                    }
                    up = UserProfile.CreateUserProfile(Guid.NewGuid(), txtFirstName.Text, txtLastName.Text, 0);
                    // The profile is linked to the new account by the provider's Guid key.
                    up.AspNetUserId = (Guid)user.ProviderUserKey;
                    ent.AddToUserProfiles(up);
                } else {
                    up = ent.UserProfiles.Where(q => q.UserId == CurrentId).FirstOrDefault<UserProfile>();
                    up.FirstName = txtFirstName.Text;
                    up.LastName = txtLastName.Text;
                    phone = up.UserPhoneNumbers.FirstOrDefault(q => q.PhoneNumberTypeKey == BaseBL.PHONETYPE_MOBILE);
                    adr = up.UserAdresses.FirstOrDefault(q => q.AddressTypeKey == BaseBL.ADDRESSTYPE_ADDRESS);
                }
                // The list shows the first mobile number and the e-mail of the first address-type record.
                if (phone == null) {
                    // For a new user both phone and adr are still null here, so both rows are
                    // always created.
                    phone = UserPhoneNumber.CreateUserPhoneNumber(up.UserId, BaseBL.PHONETYPE_MOBILE, "", 0);
                    up.UserPhoneNumbers.Add(phone);
                }
                phone.Number = txtMobile.Text;
                if (adr == null) {
                    // The UserAdresses row and its Addresses row share one AddressId.
                    adr = UserAdresses.CreateUserAdresses(Guid.NewGuid(), up.UserId, BaseBL.ADDRESSTYPE_ADDRESS, 0);
                    adr.Addresses = Addresses.CreateAddresses(adr.AddressId, 0);
                    up.UserAdresses.Add(adr);
                }
                adr.Addresses.Email = txtEmail.Text;
                ent.SaveChanges();
                // Reloading sets CurrentId to the saved user, so the next Save updates that user
                // and the password field is hidden.
                LoadUser(up.UserId);
            }
        }
        private void Delete() {
            // An empty CurrentId is a user that was never saved, so there is nothing to delete.
            if (CurrentId != Guid.Empty) {
                SYVIVOEntities ent = BaseBL.GetEnt();
                UserProfile up = ent.UserProfiles.Where(q => q.UserId == CurrentId).FirstOrDefault<UserProfile>();
                // Null when the user is already deleted, e.g. by another user.
                if (up == null) return;
                // As the user list deletes: through Membership when the user has a sign-in, else the profile alone.
                if (up.aspnet_Users != null) {
                    Membership.DeleteUser(up.aspnet_Users.UserName, true);
                } else {
                    ent.DeleteObject(up);
                }
                // This also saves any other pending changes in the request's shared context.
                ent.SaveChanges();
            }
        }
    }
}
