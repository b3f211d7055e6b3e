using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor {
  public class EditDeviceForm : Form {
    private string originalName;
    private long originalID;
    private string originalIP;

    private IContainer components;
    private PictureBox pictureBox;
    private Button okBttn;
    private Button cancelBttn;
    private ToolTip toolTips;
    private TextBox nameEdit;
    private Label label1;
    private TextBox locationEdit;
    private Label label2;
    private Label label5;
    private TextBox notesEdit;
    private Label label3;
    private Label label4;
    private Label attrsLabel;
    private Label label7;
    private Label label8;
    private ComboBox gpoNumberCombo;
    private NumericUpDown gpoPortEdit;
    private ComboBox ipAddressCombo;
    private NumericUpDown ipAddressEdit;
    private ZoneListControl zonesList;
    private AttributeListControl attrsList;

    public EditDeviceForm() {
      InitializeComponent();

      Solmevo.Utility.AppTheme.SetThemeFont(this);

      attrsLabel.Visible = AppOptions.showAttributes;
      attrsList.Visible = AppOptions.showAttributes;
      if (!AppOptions.showAttributes) {
        Width -= (attrsList.Width + 32);
      }
    }

    #region Properties

    public string deviceName {
      get {
        return nameEdit.Text.Trim();
      }
    }

    public string location {
      get {
        return locationEdit.Text.Trim();
      }
    }

    public string notes {
      get {
        return notesEdit.Text.Trim();
      }
    }

    public string ipAddress {
      get {
        if (ipAddressCombo.SelectedItem == null) {
          return "";
        }
        return ipAddressCombo.SelectedItem.ToString() + ipAddressEdit.Value.ToString();
      }
    }

    public ZoneInfoList zones {
      get {
        return zonesList.zones;
      }
    }

    public AttributeInfoList attributes {
      get {
        return attrsList.attributes;
      }
    }

    public int gpoNumber {
      get {
        return gpoNumberCombo.SelectedIndex + 1;
      }
    }

    public int controlPort {
      get {
        return (int)gpoPortEdit.Value;
      }
    }

    #endregion

    #region Public methods

    public DialogResult add(IWin32Window parent) {
      Text = Properties.Resources.cap_AddDevice;
      pictureBox.Image = Properties.Resources.add_device;
      originalName = "";
      gpoPortEdit.Value = 7262;
      gpoNumberCombo.SelectedIndex = 1;
      fillIPAddressCombo(SystemOptions.value(SysOptKeys.BaseNetwork));
      return ShowDialog(parent);
    }

    public DialogResult edit(IWin32Window parent, device dev) {
      Text = Properties.Resources.cap_EditDevice;
      originalName = dev.devicename;
      originalID = dev.id;
      originalIP = dev.ipaddress;
      nameEdit.Text = dev.devicename;
      locationEdit.Text = dev.location;
      notesEdit.Text = dev.description;
      fillIPAddressCombo(dev.ipaddress);
      loadDeviceControl(dev);
      loadDeviceZones(dev);
      loadDeviceAttributes(dev);
      return ShowDialog(parent);
    }

    public DialogResult duplicate(IWin32Window parent, device dev) {
      Text = Properties.Resources.cap_EditDevice;
      nameEdit.Text = dev.devicename;
      locationEdit.Text = dev.location;
      notesEdit.Text = dev.description;
      fillIPAddressCombo(dev.ipaddress);
      loadDeviceControl(dev);
      loadDeviceZones(dev);
      loadDeviceAttributes(dev);
      return ShowDialog(parent);
    }

    #endregion

    #region Events handlers

    private void EditDeviceForm_Shown(object sender, EventArgs e) {
      nameEdit.Focus();
      if (ipAddress == "") {
        showIPAddressDifferentWarning();
      }
    }

    private void okBttn_Click(object sender, EventArgs e) {
      long devWithIP = DB.deviceWithIPAddress(ipAddress);
      if (deviceName == "") {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_DeviceNameRequired, nameEdit);
        return;
      }
      if (originalName == "" && DB.deviceWithIPAddress(ipAddress) > -1) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_IPAddressAlreadyInUse, ipAddressEdit);
        return;
      }
      if (originalName != "" && devWithIP != originalID && devWithIP > -1) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_IPAddressAlreadyInUse, ipAddressEdit);
        return;
      }
      if (ipAddressCombo.SelectedIndex < 0) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_MustSelectBaseNetwork, ipAddressCombo);
        return;
      }
      if (zonesList.zones.Count == 0) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_DeviceZoneAssignmentRequired, zonesList);
        return;
      }      
      DialogResult = DialogResult.OK;
    }

    #endregion

    #region Private methods

    private void loadDeviceControl(device dev) {
      try {
        gpoNumberCombo.SelectedIndex = dev.itccontrolgpo - 1;
        gpoPortEdit.Value = dev.itccontrolport;
      }
      catch {
        gpoNumberCombo.SelectedIndex = 0;
        gpoPortEdit.Value = 7262;
      }
    }

    private void loadDeviceZones(device dev) {
      ZoneInfoList lst = new ZoneInfoList();
      foreach (zonelink link in dev.zonelinks) {
        ZoneInfo zn = new ZoneInfo(link.zone);
        lst.Add(zn);
      }
      zonesList.zones = lst;
    }

    private void loadDeviceAttributes(device dev) {
      AttributeInfoList lst = new AttributeInfoList();
      foreach (attrlink link in dev.attrlinks) {
        AttributeInfo zn = new AttributeInfo(link.attr.id, link.attr.attrname, link.attr.colour);
        lst.Add(zn);
      }
      attrsList.attributes = lst;
    }

    private void fillIPAddressCombo(string currValue) {
      string baseNetwork = SystemOptions.value(SysOptKeys.BaseNetwork, Solmevo.Utility.IPAddressAdditions.ourIPAddress());
      string baseNetwork2 = SystemOptions.value(SysOptKeys.BaseNetwork2, Solmevo.Utility.IPAddressAdditions.ourIPAddress());
      ipAddressCombo.Items.Clear();
      int p = baseNetwork.LastIndexOf('.');
      ipAddressCombo.Items.Add(baseNetwork.Substring(0, p + 1));
      if (baseNetwork2 != null && baseNetwork2 != "") {
        p = baseNetwork2.LastIndexOf('.');
        ipAddressCombo.Items.Add(baseNetwork2.Substring(0, p + 1));
      }
      if (currValue == null || currValue == "") {
        ipAddressCombo.SelectedIndex = 0;
        return;
      }
      p = currValue.LastIndexOf('.');
      string s = currValue.Substring(0, p + 1);
      ipAddressCombo.SelectedIndex = ipAddressCombo.Items.IndexOf(s);
      s = currValue.Substring(p + 1);
      ipAddressEdit.Value = s.ToIntDef(0);
    }

    private void showIPAddressDifferentWarning() {
      ipAddressCombo.SelectedIndex = 0;
      Solmevo.Utility.Dialogs.info(Properties.Resources.dlg_IPAddressChanged, originalIP);
    }

    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      components = new Container();
      pictureBox = new PictureBox();
      okBttn = new Button();
      cancelBttn = new Button();
      toolTips = new ToolTip(components);
      nameEdit = new TextBox();
      locationEdit = new TextBox();
      notesEdit = new TextBox();
      label1 = new Label();
      label2 = new Label();
      label5 = new Label();
      label3 = new Label();
      label4 = new Label();
      attrsLabel = new Label();
      label7 = new Label();
      label8 = new Label();
      gpoNumberCombo = new ComboBox();
      gpoPortEdit = new NumericUpDown();
      ipAddressCombo = new ComboBox();
      ipAddressEdit = new NumericUpDown();
      zonesList = new ZoneListControl();
      attrsList = new AttributeListControl();
      ((ISupportInitialize)pictureBox).BeginInit();
      ((ISupportInitialize)gpoPortEdit).BeginInit();
      ((ISupportInitialize)ipAddressEdit).BeginInit();
      SuspendLayout();
      // 
      // pictureBox
      // 
      pictureBox.Image = Properties.Resources.edit_device;
      pictureBox.Location = new Point(12, 12);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(48, 48);
      pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
      pictureBox.TabIndex = 10;
      pictureBox.TabStop = false;
      // 
      // okBttn
      // 
      okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      okBttn.Location = new Point(453, 433);
      okBttn.Name = "okBttn";
      okBttn.Size = new Size(75, 23);
      okBttn.TabIndex = 10;
      okBttn.Text = "OK";
      okBttn.UseVisualStyleBackColor = true;
      okBttn.Click += new EventHandler(okBttn_Click);
      // 
      // cancelBttn
      // 
      cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cancelBttn.DialogResult = DialogResult.Cancel;
      cancelBttn.Location = new Point(534, 433);
      cancelBttn.Name = "cancelBttn";
      cancelBttn.Size = new Size(75, 23);
      cancelBttn.TabIndex = 11;
      cancelBttn.Text = "Cancel";
      cancelBttn.UseVisualStyleBackColor = true;
      // 
      // nameEdit
      // 
      nameEdit.Location = new Point(66, 28);
      nameEdit.MaxLength = 50;
      nameEdit.Name = "nameEdit";
      nameEdit.Size = new Size(180, 20);
      nameEdit.TabIndex = 0;
      toolTips.SetToolTip(nameEdit, "The name for this device");
      // 
      // locationEdit
      // 
      locationEdit.Location = new Point(66, 70);
      locationEdit.Margin = new Padding(3, 3, 6, 3);
      locationEdit.MaxLength = 1024;
      locationEdit.Name = "locationEdit";
      locationEdit.Size = new Size(290, 20);
      locationEdit.TabIndex = 1;
      toolTips.SetToolTip(locationEdit, "Description of the device location");
      // 
      // notesEdit
      // 
      notesEdit.AcceptsReturn = true;
      notesEdit.Location = new Point(66, 157);
      notesEdit.MaxLength = 1024;
      notesEdit.Multiline = true;
      notesEdit.Name = "notesEdit";
      notesEdit.Size = new Size(290, 36);
      notesEdit.TabIndex = 3;
      toolTips.SetToolTip(notesEdit, "Notes about the device");
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new Point(63, 12);
      label1.Margin = new Padding(3, 6, 3, 0);
      label1.Name = "label1";
      label1.Size = new Size(72, 13);
      label1.TabIndex = 28;
      label1.Text = "Device Name";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new Point(63, 54);
      label2.Margin = new Padding(3, 3, 3, 0);
      label2.Name = "label2";
      label2.Size = new Size(48, 13);
      label2.TabIndex = 30;
      label2.Text = "Location";
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new Point(63, 96);
      label5.Margin = new Padding(3, 3, 3, 0);
      label5.Name = "label5";
      label5.Size = new Size(58, 13);
      label5.TabIndex = 34;
      label5.Text = "IP Address";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new Point(63, 141);
      label3.Margin = new Padding(3, 3, 3, 0);
      label3.Name = "label3";
      label3.Size = new Size(35, 13);
      label3.TabIndex = 33;
      label3.Text = "Notes";
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new Point(63, 199);
      label4.Margin = new Padding(3, 3, 3, 0);
      label4.Name = "label4";
      label4.Size = new Size(37, 13);
      label4.TabIndex = 36;
      label4.Text = "Zones";
      // 
      // attrsLabel
      // 
      attrsLabel.AutoSize = true;
      attrsLabel.Location = new Point(382, 12);
      attrsLabel.Margin = new Padding(3, 3, 3, 0);
      attrsLabel.Name = "attrsLabel";
      attrsLabel.Size = new Size(51, 13);
      attrsLabel.TabIndex = 40;
      attrsLabel.Text = "Attributes";
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new Point(63, 383);
      label7.Margin = new Padding(3, 3, 3, 0);
      label7.Name = "label7";
      label7.Size = new Size(110, 13);
      label7.TabIndex = 41;
      label7.Text = "Intercom Control GPO";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new Point(189, 383);
      label8.Margin = new Padding(3, 3, 3, 0);
      label8.Name = "label8";
      label8.Size = new Size(106, 13);
      label8.TabIndex = 42;
      label8.Text = "Intercom Control Port";
      // 
      // gpoNumberCombo
      // 
      gpoNumberCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      gpoNumberCombo.FormattingEnabled = true;
      gpoNumberCombo.Items.AddRange(new object[] { "1", "2" });
      gpoNumberCombo.Location = new Point(66, 399);
      gpoNumberCombo.Name = "gpoNumberCombo";
      gpoNumberCombo.Size = new Size(120, 21);
      gpoNumberCombo.TabIndex = 8;
      // 
      // gpoPortEdit
      // 
      gpoPortEdit.Location = new Point(192, 399);
      gpoPortEdit.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      gpoPortEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      gpoPortEdit.Name = "gpoPortEdit";
      gpoPortEdit.Size = new Size(120, 20);
      gpoPortEdit.TabIndex = 9;
      gpoPortEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // ipAddressCombo
      // 
      ipAddressCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      ipAddressCombo.Enabled = false;
      ipAddressCombo.Font = new Font("Lucida Console", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      ipAddressCombo.FormattingEnabled = true;
      ipAddressCombo.Location = new Point(66, 112);
      ipAddressCombo.Name = "ipAddressCombo";
      ipAddressCombo.Size = new Size(105, 21);
      ipAddressCombo.TabIndex = 43;
      // 
      // ipAddressEdit
      // 
      ipAddressEdit.Location = new Point(177, 112);
      ipAddressEdit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      ipAddressEdit.Name = "ipAddressEdit";
      ipAddressEdit.Size = new Size(49, 20);
      ipAddressEdit.TabIndex = 44;
      ipAddressEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // zonesList
      // 
      zonesList.BackColor = SystemColors.Window;
      zonesList.Font = new Font("Segoe UI", 9F);
      zonesList.Location = new Point(66, 215);
      zonesList.Name = "zonesList";
      zonesList.Size = new Size(290, 158);
      zonesList.TabIndex = 45;
      // 
      // attrsList
      // 
      attrsList.Font = new Font("Segoe UI", 9F);
      attrsList.Location = new Point(385, 28);
      attrsList.Name = "attrsList";
      attrsList.ShowManageButton = true;
      attrsList.Size = new Size(224, 354);
      attrsList.TabIndex = 46;
      // 
      // EditDeviceForm
      // 
      AcceptButton = okBttn;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Window;
      CancelButton = cancelBttn;
      ClientSize = new Size(621, 468);
      Controls.Add(attrsList);
      Controls.Add(zonesList);
      Controls.Add(ipAddressEdit);
      Controls.Add(ipAddressCombo);
      Controls.Add(gpoPortEdit);
      Controls.Add(gpoNumberCombo);
      Controls.Add(label8);
      Controls.Add(label7);
      Controls.Add(attrsLabel);
      Controls.Add(label4);
      Controls.Add(label5);
      Controls.Add(notesEdit);
      Controls.Add(label3);
      Controls.Add(locationEdit);
      Controls.Add(label2);
      Controls.Add(nameEdit);
      Controls.Add(label1);
      Controls.Add(okBttn);
      Controls.Add(cancelBttn);
      Controls.Add(pictureBox);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(372, 39);
      Name = "EditDeviceForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Edit Device";
      Shown += new EventHandler(EditDeviceForm_Shown);
      ((ISupportInitialize)pictureBox).EndInit();
      ((ISupportInitialize)gpoPortEdit).EndInit();
      ((ISupportInitialize)ipAddressEdit).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }

  public class EditEmailActionForm : Form {
    private bool editing;
    private string originalName;

    private IContainer components;
    private ComboBox listCombo;
    private Label sequenceLabel;
    private TextBox descriptionEdit;
    private Label label2;
    private TextBox nameEdit;
    private Label label1;
    private PictureBox pictureBox;
    private Button okBttn;
    private Button cancelBttn;

    public EditEmailActionForm() {
      InitializeComponent();
      Solmevo.Utility.AppTheme.SetThemeFont(this);
    }

    #region Public properties

    public string actionName {
      get {
        return nameEdit.Text.Trim();
      }
    }

    public string actionDescription {
      get {
        return descriptionEdit.Text.Trim();
      }
    }

    public long emailListId {
      get {
        if (listCombo.SelectedIndex < 0) {
          return -1;
        }
        return (listCombo.SelectedItem as RecordData).id;
      }
    }

    #endregion

    #region Public methods

    public DialogResult add(IWin32Window owner) {
      Text = Properties.Resources.cap_AddAction;
      pictureBox.Image = Properties.Resources.add_action;
      loadEmailLists();
      return ShowDialog(owner);
    }

    public DialogResult edit(IWin32Window owner, action act) {
      editing = true;
      originalName = act.name;
      return editOrDuplicate(owner, act);
    }

    public DialogResult duplicate(IWin32Window owner, action act) {
      Text = Properties.Resources.cap_DuplicateAction;
      pictureBox.Image = Properties.Resources.duplicate_action;
      originalName = act.name;
      return editOrDuplicate(owner, act);
    }

    private DialogResult editOrDuplicate(IWin32Window owner, action act) {
      loadEmailLists();
      nameEdit.Text = act.name;
      descriptionEdit.Text = act.description;
      long emailListId = DB.getActionParamValue(act, ParamName.EmailListId, -1L);
      selectListItem(emailListId);
      return ShowDialog(owner);
    }

    #endregion

    #region Events handlers

    private void okBttn_Click(object sender, EventArgs e) {
      if (actionName == "") {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_ActionNameRequired, nameEdit);
        return;
      }
      if (!editing && DB.actionExists(actionName)) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_ActionAlreadyExists, nameEdit);
        return;
      }
      if (editing && actionName != originalName && DB.actionExists(actionName)) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_ActionAlreadyExists, nameEdit);
        return;
      }
      if (listCombo.SelectedIndex < 0) {
        Solmevo.Utility.Dialogs.error(Properties.Resources.err_ActionEmailListRequired, listCombo);
        return;
      }
      DialogResult = DialogResult.OK;
    }

    #endregion

    #region Private methods

    private void loadEmailLists() {
      using (conductorDataContext db = new conductorDataContext(DB.connectionString)) {
        listCombo.BeginUpdate();
        try {
          listCombo.Items.Clear();
          foreach (emaillist el in db.emaillists.OrderBy(r => r.name)) {
            RecordData rd = new RecordData(el.id, el.name);
            listCombo.Items.Add(rd);
          }
        }
        finally {
          listCombo.EndUpdate();
        }
      }
    }

    private void selectListItem(long id) {
      foreach (object item in listCombo.Items) {
        if (item is RecordData && (item as RecordData).id == id) {
          listCombo.SelectedItem = item;
          return;
        }
      }
      listCombo.SelectedIndex = -1;
    }

    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      listCombo = new ComboBox();
      sequenceLabel = new Label();
      descriptionEdit = new TextBox();
      label2 = new Label();
      nameEdit = new TextBox();
      label1 = new Label();
      pictureBox = new PictureBox();
      okBttn = new Button();
      cancelBttn = new Button();
      ((ISupportInitialize)pictureBox).BeginInit();
      SuspendLayout();
      // 
      // listCombo
      // 
      listCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      listCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      listCombo.FormattingEnabled = true;
      listCombo.Location = new Point(69, 155);
      listCombo.Name = "listCombo";
      listCombo.Size = new Size(265, 21);
      listCombo.TabIndex = 2;
      // 
      // sequenceLabel
      // 
      sequenceLabel.AutoSize = true;
      sequenceLabel.Location = new Point(66, 139);
      sequenceLabel.Margin = new Padding(3, 3, 3, 0);
      sequenceLabel.Name = "sequenceLabel";
      sequenceLabel.Size = new Size(51, 13);
      sequenceLabel.TabIndex = 8;
      sequenceLabel.Text = "Email List";
      // 
      // descriptionEdit
      // 
      descriptionEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      descriptionEdit.Location = new Point(69, 70);
      descriptionEdit.MaxLength = 1024;
      descriptionEdit.Multiline = true;
      descriptionEdit.Name = "descriptionEdit";
      descriptionEdit.Size = new Size(265, 63);
      descriptionEdit.TabIndex = 1;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new Point(66, 54);
      label2.Margin = new Padding(3, 3, 3, 0);
      label2.Name = "label2";
      label2.Size = new Size(60, 13);
      label2.TabIndex = 7;
      label2.Text = "Description";
      // 
      // nameEdit
      // 
      nameEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      nameEdit.Location = new Point(69, 28);
      nameEdit.MaxLength = 255;
      nameEdit.Name = "nameEdit";
      nameEdit.Size = new Size(265, 20);
      nameEdit.TabIndex = 0;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new Point(66, 12);
      label1.Name = "label1";
      label1.Size = new Size(35, 13);
      label1.TabIndex = 6;
      label1.Text = "Name";
      // 
      // pictureBox
      // 
      pictureBox.Image = Properties.Resources.edit_action;
      pictureBox.Location = new Point(12, 12);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(48, 48);
      pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      pictureBox.TabIndex = 40;
      pictureBox.TabStop = false;
      // 
      // okBttn
      // 
      okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      okBttn.Location = new Point(178, 192);
      okBttn.Margin = new Padding(3, 6, 3, 3);
      okBttn.Name = "okBttn";
      okBttn.Size = new Size(75, 23);
      okBttn.TabIndex = 3;
      okBttn.Text = "OK";
      okBttn.UseVisualStyleBackColor = true;
      okBttn.Click += new EventHandler(okBttn_Click);
      // 
      // cancelBttn
      // 
      cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cancelBttn.DialogResult = DialogResult.Cancel;
      cancelBttn.Location = new Point(259, 192);
      cancelBttn.Name = "cancelBttn";
      cancelBttn.Size = new Size(75, 23);
      cancelBttn.TabIndex = 4;
      cancelBttn.Text = "Cancel";
      cancelBttn.UseVisualStyleBackColor = true;
      // 
      // EditEmailActionForm
      // 
      AcceptButton = okBttn;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Window;
      CancelButton = cancelBttn;
      ClientSize = new Size(346, 227);
      Controls.Add(listCombo);
      Controls.Add(sequenceLabel);
      Controls.Add(descriptionEdit);
      Controls.Add(label2);
      Controls.Add(nameEdit);
      Controls.Add(label1);
      Controls.Add(pictureBox);
      Controls.Add(okBttn);
      Controls.Add(cancelBttn);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "EditEmailActionForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Edit Email Action";
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
