/*
 * List-type control for a test panel with fixed buttons and checkboxes and no bound list. OnInit
 * registers the action drop-down, sets ListControl to null and asks for the sub-navigation size to
 * be set. It then sets a title, turns off all four container buttons and sizes the modal.
 * DefaultListLoad does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BetterControls;
using SYVIVO.BL;
using DalreRen;
using BL.BIZControls;
using SYVIVO.BL.Security;

namespace SYVIVO._controls.Files
{
    public partial class test : BIZListControl, IBIZControlDefaultMethods
    {
        #region IBIZControlDefaultMethods implementation
        public void DefaultListLoad()
        {
        }
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            throw new NotImplementedException();
        }
        public void DefaultEditNew()
        {
            throw new NotImplementedException();
        }
        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }
        public void DefaultEditLoad(Guid Id)
        {
            throw new NotImplementedException();
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            ActionDropDown = ddlAction;
            // ListControl is set to null and SetSubNavSize to true before base.OnInit, so the base
            // initialisation sees a control with no list.
            ListControl = null;

            SetSubNavSize = true;       //Sätt submenyns storlek

            base.OnInit(e);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Test";

                // All four flags are false. The same call pattern appears in List_Customers, while
                // Edit_File passes all true.
                ContainerControl.ShowButtons(false, false, false, false);

                // The modal is only sized when the control sits inside one; it is 500 wide and 700
                // high.
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 500;
                    ModalContainerControl.Height = 700;
                }
            }
        }
    }
}
