/*
 * Shows every object function type grouped by object type, with a checkbox that is checked when
 * the current role has that function, and saves the checked set as the role's functions. A
 * container loads it through DefaultListLoad with the load type "ROLE", and its Save buttons
 * trigger Save. As rows bind in object type order, List_ListDataBound writes group markup into
 * each group's first row using two per-request fields. RenderControl then closes the last group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using BL.BetterControls;
using DalreRen;

namespace SYVIVO._controls.Security
{
    public partial class List_RolePermissions : BIZListControl, IBIZControlDefaultMethods
    {
        #region Publika
        /// <summary>
        /// The load type that DefaultListLoad answers; any other type is ignored.
        /// </summary>
        public const string ObjectTypeRole = "ROLE";
        #endregion

        /// <summary>
        /// Both fields are plain instance fields, so they start fresh on each request and only
        /// follow rows within one data bind.
        /// </summary>
        private Guid _LastObjectTypeId = Guid.Empty;
        private int _ObjTypeCount = 0;


        #region Publika IBIZControl
        public void DefaultListLoad()
        {
            throw new NotImplementedException();
        }
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            if (loadByType == ObjectTypeRole)
                LoadRolePermissions(Id);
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

        #region ViewState
        public Guid RoleId
        {
            get { return (this.ViewState["RoleId"] != null ? (Guid)this.ViewState["RoleId"] : Guid.Empty); }
            set { this.ViewState["RoleId"] = value; }
        }

        /// <summary>
        /// Ids of the function types the role already has, kept in ViewState so the checkboxes can
        /// be set again when the list rebinds on a postback; it stays null until
        /// LoadRolePermissions runs.
        /// </summary>
        public List<Guid> RoleFunctionTypes
        {
            get { return (this.ViewState["RoleFunctionTypes"] != null ? (List<Guid>)this.ViewState["RoleFunctionTypes"] : null); }
            set { this.ViewState["RoleFunctionTypes"] = value; }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
            }
        }
        protected override void OnInit(EventArgs e)
        {
            ListControl = lv;
            base.OnInit(e);

            // The list's requests for data are answered by rebuilding the list.
            NeedsData += new NeedsDataHandler(List_NeedsData);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Roller";
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, false);
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 1000;
                    ModalContainerControl.Height = 700;
                }
            }

            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);
        }

        public override void RenderControl(HtmlTextWriter writer)
        {
            // If any group was opened during binding, the list ul, the column div and the row div
            // are closed after the last row.
            if (_LastObjectTypeId != Guid.Empty)
            {
                litEndDispGroupHtml.Text = "</ul></div></div>";
            }
            base.RenderControl(writer);
        }
        #region Internal controls

        private void ToggleButtons()
        {

        }
        #endregion
        #region eventhanterare
        void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }
        /// <summary>
        /// Save and SaveClose both run Save; other actions are ignored here.
        /// </summary>
        void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            switch (actionType)
            {
                case ActionType.Save:
                case ActionType.SaveClose:
                    Save();
                    break;
            }
        }

        #endregion
        #region Functions

        /// <summary>
        /// Clears the role and empties the list before a new role is loaded, or when Clear is
        /// called.
        /// </summary>
        private void ResetIdProperties()
        {

            RoleId = Guid.Empty;
            lv.DataSource = null;
            lv.DataBind();
        }
        public void LoadRolePermissions(Guid roleId)
        {
            ResetIdProperties();
            RoleId = roleId;
            // The role's function type ids are read before LoadList binds, since each row's
            // checkbox is set from this list.
            RoleFunctionTypes = BaseBL.GetEnt().Roles.Where(q => q.RoleId == roleId).SelectMany(q => q.ObjectFunctionTypes).Select(q => q.ObjectFunctionTypeId).ToList();
            LoadList(true);
        }

        public void Clear()
        {
            ResetIdProperties();
        }

        private void LoadList(bool sorting)
        {
            InitLoaded = true;
            SYVIVOEntities ent = BaseBL.GetEnt();
            // Sorting by object type name and then by name keeps each type's rows together, which
            // lets the data-bound handler detect a new group when ObjectTypeId changes.
            IQueryable<ObjectFunctionTypes> oftList = ent.ObjectFunctionTypes.OrderBy(q => q.ObjectTypes.Name).ThenBy(q => q.Name);
            lv.DataSource = from OFT in oftList
                            select new
                            {
                                ObjectFunctionTypeId = OFT.ObjectFunctionTypeId,
                                Name = OFT.Name,
                                Description = OFT.Description,
                                ObjectTypeId = OFT.ObjectTypeId,
                                ObjectTypeName = OFT.ObjectTypes.Name,
                            };
            lv.DataBind();
        }
        void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            Literal litDispGroupHtml = (Literal)e.Item.FindControl("litDispGroupHtml");
            _CheckBox chk = (_CheckBox)e.Item.FindControl("chkSel");

            Guid objTypeId = (Guid)DataBinder.Eval(e.Item.DataItem, "ObjectTypeId");
            Guid oftId = (Guid)DataBinder.Eval(e.Item.DataItem, "ObjectFunctionTypeId");
            string objTypeName = (string)DataBinder.Eval(e.Item.DataItem, "ObjectTypeName");

            string htmlStr = "";

            chk.Checked = RoleFunctionTypes.Contains(oftId);


            // _ObjTypeCount counts the groups in the current row, and each row holds two. First
            // type: count 0 opens the row and its column, count becomes 1. Second type: the
            // previous column closes and a new column opens in the same row, count 2. Third type:
            // count resets to 0, so the old row closes and a new one opens.
            if (_ObjTypeCount == 2)
            {
                _ObjTypeCount = 0;
            }
            if (_LastObjectTypeId != objTypeId)
            {
                // An earlier group is open, so its ul and column div are closed before the new
                // group's heading and ul.
                if (_LastObjectTypeId != Guid.Empty)
                {
                    htmlStr += ("</ul></div>");
                    if (_ObjTypeCount == 0)
                    {
                        htmlStr += ("</div><div class=\"row\">");
                    }
                    htmlStr += ("<div class=\"five columns\">");
                    htmlStr += ("<h3>" + objTypeName + "</h3>");
                    htmlStr += ("<ul class=\"block-grid two-up mobile\">");
                }
                else
                {
                    if (_ObjTypeCount == 0)
                    {
                        htmlStr += ("<div class=\"row\">");
                    }
                    htmlStr += ("<div class=\"five columns\">");
                    htmlStr += ("<h3>" + objTypeName + "</h3>");
                    htmlStr += ("<ul class=\"block-grid two-up mobile\">");
                }
                // Group markup is written only into the first row of each object type.
                litDispGroupHtml.Text = htmlStr;

                _ObjTypeCount++;
                _LastObjectTypeId = objTypeId;
            }

        }


        private void Save()
        {
            SYVIVOEntities ent = BaseBL.GetEnt();
            Role role = ent.Roles.FirstOrDefault(q => q.RoleId == RoleId);
            // Every function type is removed from the role and saved first, and the checked ones
            // are then added again.
            role.ObjectFunctionTypes.Clear();

            //Spara för att rensa
            ent.SaveChanges();


            // Keys of the rows whose chkSel checkbox is checked are parsed as function type ids
            // into SelectedItems.
            List<DataKey> selectedOFTs = lv.GetSelectedDataKeys("chkSel");
            SelectedItems = new List<Guid>();
            foreach (DataKey dk in selectedOFTs)
            {
                var id = Guid.Parse(dk.Value.ToString());
                SelectedItems.Add(id);
            }


            // With no box checked the role is left with no function types.
            if (SelectedItems.Count > 0)
            {
                IQueryable<ObjectFunctionTypes> lstNewOFT = ent.ObjectFunctionTypes.Where(q => SelectedItems.Contains(q.ObjectFunctionTypeId));
                foreach (ObjectFunctionTypes item in lstNewOFT)
                {
                    role.ObjectFunctionTypes.Add(item);
                }
            }
            ent.SaveChanges();
        }

        #endregion
    }
}
