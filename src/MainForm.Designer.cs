namespace DataEditor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyStripMenuItem_Row = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteStripMenuItem_Row = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddStripMenuItem_Row = new System.Windows.Forms.ToolStripMenuItem();
            this.CellContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyStripMenuItem_Cell = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteStripMenuItem_Cell = new System.Windows.Forms.ToolStripMenuItem();
            this.EditAllStripMenuItem_Cell = new System.Windows.Forms.ToolStripMenuItem();
            this.ColumnContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyStripMenuItem_Col = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteStripMenuItem_Col = new System.Windows.Forms.ToolStripMenuItem();
            this.AddStripMenuItem_Col = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RowColLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.SaveBTn = new System.Windows.Forms.Button();
            this.MoveDownSelectRowBTN = new System.Windows.Forms.Button();
            this.MoveUpSelectRowBTN = new System.Windows.Forms.Button();
            this.ImageViewerBTN = new System.Windows.Forms.Button();
            this.Group_btn = new System.Windows.Forms.GroupBox();
            this.DeleteGroupBTN = new System.Windows.Forms.Button();
            this.ChangeGroupNameBTN = new System.Windows.Forms.Button();
            this.AddGroupBTN = new System.Windows.Forms.Button();
            this.GroupSelectCombo = new System.Windows.Forms.ComboBox();
            this.Cell_gr = new System.Windows.Forms.GroupBox();
            this.RollBackDataBTN = new System.Windows.Forms.Button();
            this.AddRowBTN = new System.Windows.Forms.Button();
            this.CopyItemBTN = new System.Windows.Forms.Button();
            this.PasteItemBTN = new System.Windows.Forms.Button();
            this.DeleteItemBTN = new System.Windows.Forms.Button();
            this.FileNameEd = new System.Windows.Forms.TextBox();
            this.FileSelectCombo = new System.Windows.Forms.ComboBox();
            this.RowContextMenu.SuspendLayout();
            this.CellContextMenu.SuspendLayout();
            this.ColumnContextMenu.SuspendLayout();
            this.RowColLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.Group_btn.SuspendLayout();
            this.Cell_gr.SuspendLayout();
            this.SuspendLayout();
            // 
            // RowContextMenu
            // 
            this.RowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyStripMenuItem_Row,
            this.PasteStripMenuItem_Row,
            this.PasteAddToolStripMenuItem});
            this.RowContextMenu.Name = "RowContextMenu";
            this.RowContextMenu.Size = new System.Drawing.Size(68, 70);
            // 
            // CopyStripMenuItem_Row
            // 
            this.CopyStripMenuItem_Row.Name = "CopyStripMenuItem_Row";
            this.CopyStripMenuItem_Row.Size = new System.Drawing.Size(67, 22);
            this.CopyStripMenuItem_Row.Click += new System.EventHandler(this.CopyItemBTN_Click);
            // 
            // PasteStripMenuItem_Row
            // 
            this.PasteStripMenuItem_Row.Name = "PasteStripMenuItem_Row";
            this.PasteStripMenuItem_Row.Size = new System.Drawing.Size(67, 22);
            this.PasteStripMenuItem_Row.Click += new System.EventHandler(this.PasteItemBTN_Click);
            // 
            // PasteAddToolStripMenuItem
            // 
            this.PasteAddToolStripMenuItem.Name = "PasteAddToolStripMenuItem";
            this.PasteAddToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            this.PasteAddToolStripMenuItem.Click += new System.EventHandler(this.PasteAddRowBTN_Click);
            // 
            // AddStripMenuItem_Row
            // 
            this.AddStripMenuItem_Row.Name = "AddStripMenuItem_Row";
            this.AddStripMenuItem_Row.Size = new System.Drawing.Size(32, 19);
            // 
            // CellContextMenu
            // 
            this.CellContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyStripMenuItem_Cell,
            this.PasteStripMenuItem_Cell,
            this.EditAllStripMenuItem_Cell});
            this.CellContextMenu.Name = "CellContextMenu";
            this.CellContextMenu.Size = new System.Drawing.Size(68, 70);
            // 
            // CopyStripMenuItem_Cell
            // 
            this.CopyStripMenuItem_Cell.Name = "CopyStripMenuItem_Cell";
            this.CopyStripMenuItem_Cell.Size = new System.Drawing.Size(67, 22);
            this.CopyStripMenuItem_Cell.Click += new System.EventHandler(this.CopyItemBTN_Click);
            // 
            // PasteStripMenuItem_Cell
            // 
            this.PasteStripMenuItem_Cell.Name = "PasteStripMenuItem_Cell";
            this.PasteStripMenuItem_Cell.Size = new System.Drawing.Size(67, 22);
            this.PasteStripMenuItem_Cell.Click += new System.EventHandler(this.PasteItemBTN_Click);
            // 
            // EditAllStripMenuItem_Cell
            // 
            this.EditAllStripMenuItem_Cell.Name = "EditAllStripMenuItem_Cell";
            this.EditAllStripMenuItem_Cell.Size = new System.Drawing.Size(67, 22);
            this.EditAllStripMenuItem_Cell.Click += new System.EventHandler(this.EditAllItemBTN_Click);
            // 
            // ColumnContextMenu
            // 
            this.ColumnContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyStripMenuItem_Col,
            this.PasteStripMenuItem_Col,
            this.AddStripMenuItem_Col});
            this.ColumnContextMenu.Name = "ColumnContextMenu";
            this.ColumnContextMenu.Size = new System.Drawing.Size(68, 70);
            // 
            // CopyStripMenuItem_Col
            // 
            this.CopyStripMenuItem_Col.Name = "CopyStripMenuItem_Col";
            this.CopyStripMenuItem_Col.Size = new System.Drawing.Size(67, 22);
            this.CopyStripMenuItem_Col.Click += new System.EventHandler(this.CopyItemBTN_Click);
            // 
            // PasteStripMenuItem_Col
            // 
            this.PasteStripMenuItem_Col.Name = "PasteStripMenuItem_Col";
            this.PasteStripMenuItem_Col.Size = new System.Drawing.Size(67, 22);
            this.PasteStripMenuItem_Col.Click += new System.EventHandler(this.PasteItemBTN_Click);
            // 
            // AddStripMenuItem_Col
            // 
            this.AddStripMenuItem_Col.Name = "AddStripMenuItem_Col";
            this.AddStripMenuItem_Col.Size = new System.Drawing.Size(67, 22);
            this.AddStripMenuItem_Col.Click += new System.EventHandler(this.AddItemBTN_Click);
            // 
            // DeleteStripMenuItem
            // 
            this.DeleteStripMenuItem.Name = "DeleteStripMenuItem";
            this.DeleteStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.DeleteStripMenuItem.Click += new System.EventHandler(this.DeleteItemBTN_Click);
            // 
            // RowColLayout
            // 
            this.RowColLayout.ColumnCount = 12;
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.RowColLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.RowColLayout.Controls.Add(this.dataGridView, 0, 5);
            this.RowColLayout.Controls.Add(this.label1, 1, 1);
            this.RowColLayout.Controls.Add(this.CloseBTN, 10, 11);
            this.RowColLayout.Controls.Add(this.SaveBTn, 9, 11);
            this.RowColLayout.Controls.Add(this.MoveDownSelectRowBTN, 1, 9);
            this.RowColLayout.Controls.Add(this.MoveUpSelectRowBTN, 1, 7);
            this.RowColLayout.Controls.Add(this.ImageViewerBTN, 2, 7);
            this.RowColLayout.Controls.Add(this.Group_btn, 6, 1);
            this.RowColLayout.Controls.Add(this.Cell_gr, 5, 7);
            this.RowColLayout.Controls.Add(this.FileNameEd, 2, 1);
            this.RowColLayout.Controls.Add(this.FileSelectCombo, 2, 3);
            this.RowColLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowColLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.RowColLayout.Location = new System.Drawing.Point(0, 0);
            this.RowColLayout.Name = "RowColLayout";
            this.RowColLayout.RowCount = 13;
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.RowColLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.RowColLayout.Size = new System.Drawing.Size(616, 812);
            this.RowColLayout.TabIndex = 0;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.RowColLayout.SetColumnSpan(this.dataGridView, 12);
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 113);
            this.dataGridView.Name = "dataGridView";
            this.RowColLayout.SetRowSpan(this.dataGridView, 2);
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(610, 524);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridview_CellDBClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEditEnd);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_DrawRowNumber);
            this.dataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView_SortCompare);
            this.dataGridView.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyUp);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(23, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "FILE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CloseBTN
            // 
            this.CloseBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CloseBTN.Location = new System.Drawing.Point(532, 733);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(64, 34);
            this.CloseBTN.TabIndex = 14;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            this.CloseBTN.Click += new System.EventHandler(this.CloseBTN_Click);
            // 
            // SaveBTn
            // 
            this.SaveBTn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveBTn.Location = new System.Drawing.Point(452, 733);
            this.SaveBTn.Name = "SaveBTn";
            this.SaveBTn.Size = new System.Drawing.Size(74, 34);
            this.SaveBTn.TabIndex = 13;
            this.SaveBTn.Text = "Save";
            this.SaveBTn.UseVisualStyleBackColor = true;
            this.SaveBTn.Click += new System.EventHandler(this.SaveBTn_Click);
            // 
            // MoveDownSelectRowBTN
            // 
            this.MoveDownSelectRowBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MoveDownSelectRowBTN.Location = new System.Drawing.Point(23, 688);
            this.MoveDownSelectRowBTN.Name = "MoveDownSelectRowBTN";
            this.MoveDownSelectRowBTN.Size = new System.Drawing.Size(64, 29);
            this.MoveDownSelectRowBTN.TabIndex = 9;
            this.MoveDownSelectRowBTN.Text = "DOWN";
            this.MoveDownSelectRowBTN.UseVisualStyleBackColor = true;
            this.MoveDownSelectRowBTN.Click += new System.EventHandler(this.MoveDownSelectRowBTN_Click);
            // 
            // MoveUpSelectRowBTN
            // 
            this.MoveUpSelectRowBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MoveUpSelectRowBTN.Location = new System.Drawing.Point(23, 643);
            this.MoveUpSelectRowBTN.Name = "MoveUpSelectRowBTN";
            this.MoveUpSelectRowBTN.Size = new System.Drawing.Size(64, 29);
            this.MoveUpSelectRowBTN.TabIndex = 8;
            this.MoveUpSelectRowBTN.Text = "UP";
            this.MoveUpSelectRowBTN.UseVisualStyleBackColor = true;
            this.MoveUpSelectRowBTN.Click += new System.EventHandler(this.MoveUpSelectRowBTN_Click);
            // 
            // ImageViewerBTN
            // 
            this.ImageViewerBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageViewerBTN.Location = new System.Drawing.Point(93, 643);
            this.ImageViewerBTN.Name = "ImageViewerBTN";
            this.RowColLayout.SetRowSpan(this.ImageViewerBTN, 3);
            this.ImageViewerBTN.Size = new System.Drawing.Size(64, 74);
            this.ImageViewerBTN.TabIndex = 10;
            this.ImageViewerBTN.Text = "Image";
            this.ImageViewerBTN.UseVisualStyleBackColor = true;
            this.ImageViewerBTN.Click += new System.EventHandler(this.ImageViewerBTN_Click);
            // 
            // Group_btn
            // 
            this.Group_btn.AutoSize = true;
            this.Group_btn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RowColLayout.SetColumnSpan(this.Group_btn, 5);
            this.Group_btn.Controls.Add(this.DeleteGroupBTN);
            this.Group_btn.Controls.Add(this.ChangeGroupNameBTN);
            this.Group_btn.Controls.Add(this.AddGroupBTN);
            this.Group_btn.Controls.Add(this.GroupSelectCombo);
            this.Group_btn.Dock = System.Windows.Forms.DockStyle.Right;
            this.Group_btn.Location = new System.Drawing.Point(347, 13);
            this.Group_btn.Name = "Group_btn";
            this.RowColLayout.SetRowSpan(this.Group_btn, 4);
            this.Group_btn.Size = new System.Drawing.Size(249, 94);
            this.Group_btn.TabIndex = 16;
            this.Group_btn.TabStop = false;
            this.Group_btn.Text = "Group";
            // 
            // DeleteGroupBTN
            // 
            this.DeleteGroupBTN.Location = new System.Drawing.Point(168, 50);
            this.DeleteGroupBTN.Name = "DeleteGroupBTN";
            this.DeleteGroupBTN.Size = new System.Drawing.Size(75, 25);
            this.DeleteGroupBTN.TabIndex = 7;
            this.DeleteGroupBTN.Text = "Del Group";
            this.DeleteGroupBTN.UseVisualStyleBackColor = true;
            this.DeleteGroupBTN.Visible = false;
            this.DeleteGroupBTN.Click += new System.EventHandler(this.DeleteGroupBTN_Click);
            // 
            // ChangeGroupNameBTN
            // 
            this.ChangeGroupNameBTN.Location = new System.Drawing.Point(92, 50);
            this.ChangeGroupNameBTN.Name = "ChangeGroupNameBTN";
            this.ChangeGroupNameBTN.Size = new System.Drawing.Size(75, 25);
            this.ChangeGroupNameBTN.TabIndex = 6;
            this.ChangeGroupNameBTN.Text = "ReName";
            this.ChangeGroupNameBTN.UseVisualStyleBackColor = true;
            this.ChangeGroupNameBTN.Visible = false;
            this.ChangeGroupNameBTN.Click += new System.EventHandler(this.ChangeGroupNameBTN_Click);
            // 
            // AddGroupBTN
            // 
            this.AddGroupBTN.Location = new System.Drawing.Point(16, 50);
            this.AddGroupBTN.Name = "AddGroupBTN";
            this.AddGroupBTN.Size = new System.Drawing.Size(75, 25);
            this.AddGroupBTN.TabIndex = 0;
            this.AddGroupBTN.Text = "Add Group";
            this.AddGroupBTN.UseVisualStyleBackColor = true;
            this.AddGroupBTN.Visible = false;
            this.AddGroupBTN.Click += new System.EventHandler(this.AddGroupBTN_Click);
            // 
            // GroupSelectCombo
            // 
            this.GroupSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupSelectCombo.FormattingEnabled = true;
            this.GroupSelectCombo.Location = new System.Drawing.Point(17, 23);
            this.GroupSelectCombo.Name = "GroupSelectCombo";
            this.GroupSelectCombo.Size = new System.Drawing.Size(226, 20);
            this.GroupSelectCombo.TabIndex = 4;
            this.GroupSelectCombo.SelectedIndexChanged += new System.EventHandler(this.GroupSelectCombo_SelectedIndexChanged);
            // 
            // Cell_gr
            // 
            this.Cell_gr.AutoSize = true;
            this.RowColLayout.SetColumnSpan(this.Cell_gr, 7);
            this.Cell_gr.Controls.Add(this.RollBackDataBTN);
            this.Cell_gr.Controls.Add(this.AddRowBTN);
            this.Cell_gr.Controls.Add(this.CopyItemBTN);
            this.Cell_gr.Controls.Add(this.PasteItemBTN);
            this.Cell_gr.Controls.Add(this.DeleteItemBTN);
            this.Cell_gr.Dock = System.Windows.Forms.DockStyle.Left;
            this.Cell_gr.Location = new System.Drawing.Point(292, 643);
            this.Cell_gr.Name = "Cell_gr";
            this.RowColLayout.SetRowSpan(this.Cell_gr, 4);
            this.Cell_gr.Size = new System.Drawing.Size(308, 84);
            this.Cell_gr.TabIndex = 17;
            this.Cell_gr.TabStop = false;
            this.Cell_gr.Text = "Cell";
            // 
            // RollBackDataBTN
            // 
            this.RollBackDataBTN.Location = new System.Drawing.Point(2, 51);
            this.RollBackDataBTN.Name = "RollBackDataBTN";
            this.RollBackDataBTN.Size = new System.Drawing.Size(75, 25);
            this.RollBackDataBTN.TabIndex = 12;
            this.RollBackDataBTN.Text = "RoolBack";
            this.RollBackDataBTN.UseVisualStyleBackColor = true;
            this.RollBackDataBTN.Click += new System.EventHandler(this.RollBackDataBTN_Click);
            // 
            // AddRowBTN
            // 
            this.AddRowBTN.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.AddRowBTN.Location = new System.Drawing.Point(2, 17);
            this.AddRowBTN.Name = "AddRowBTN";
            this.AddRowBTN.Size = new System.Drawing.Size(75, 25);
            this.AddRowBTN.TabIndex = 15;
            this.AddRowBTN.Text = "Add Row";
            this.AddRowBTN.UseVisualStyleBackColor = true;
            this.AddRowBTN.Click += new System.EventHandler(this.PasteAddRowBTN_Click);
            // 
            // CopyItemBTN
            // 
            this.CopyItemBTN.Location = new System.Drawing.Point(77, 33);
            this.CopyItemBTN.Name = "CopyItemBTN";
            this.CopyItemBTN.Size = new System.Drawing.Size(75, 25);
            this.CopyItemBTN.TabIndex = 11;
            this.CopyItemBTN.Text = "Copy";
            this.CopyItemBTN.UseVisualStyleBackColor = true;
            this.CopyItemBTN.Click += new System.EventHandler(this.CopyItemBTN_Click);
            // 
            // PasteItemBTN
            // 
            this.PasteItemBTN.Location = new System.Drawing.Point(152, 33);
            this.PasteItemBTN.Name = "PasteItemBTN";
            this.PasteItemBTN.Size = new System.Drawing.Size(75, 25);
            this.PasteItemBTN.TabIndex = 11;
            this.PasteItemBTN.Text = "Paste";
            this.PasteItemBTN.UseVisualStyleBackColor = true;
            this.PasteItemBTN.Click += new System.EventHandler(this.PasteItemBTN_Click);
            // 
            // DeleteItemBTN
            // 
            this.DeleteItemBTN.Location = new System.Drawing.Point(227, 33);
            this.DeleteItemBTN.Name = "DeleteItemBTN";
            this.DeleteItemBTN.Size = new System.Drawing.Size(75, 25);
            this.DeleteItemBTN.TabIndex = 11;
            this.DeleteItemBTN.Text = "Delete";
            this.DeleteItemBTN.UseVisualStyleBackColor = true;
            this.DeleteItemBTN.Click += new System.EventHandler(this.DeleteItemBTN_Click);
            // 
            // FileNameEd
            // 
            this.RowColLayout.SetColumnSpan(this.FileNameEd, 2);
            this.FileNameEd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileNameEd.Location = new System.Drawing.Point(93, 13);
            this.FileNameEd.Name = "FileNameEd";
            this.FileNameEd.ReadOnly = true;
            this.FileNameEd.Size = new System.Drawing.Size(134, 21);
            this.FileNameEd.TabIndex = 18;
            this.FileNameEd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FileSelectCombo
            // 
            this.RowColLayout.SetColumnSpan(this.FileSelectCombo, 2);
            this.FileSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileSelectCombo.FormattingEnabled = true;
            this.FileSelectCombo.Location = new System.Drawing.Point(93, 48);
            this.FileSelectCombo.Name = "FileSelectCombo";
            this.FileSelectCombo.Size = new System.Drawing.Size(134, 20);
            this.FileSelectCombo.TabIndex = 3;
            this.FileSelectCombo.Visible = false;
            this.FileSelectCombo.SelectedIndexChanged += new System.EventHandler(this.FileSelectCombo_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 812);
            this.Controls.Add(this.RowColLayout);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_SizeChange);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.RowContextMenu.ResumeLayout(false);
            this.CellContextMenu.ResumeLayout(false);
            this.ColumnContextMenu.ResumeLayout(false);
            this.RowColLayout.ResumeLayout(false);
            this.RowColLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.Group_btn.ResumeLayout(false);
            this.Cell_gr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel RowColLayout;
        private System.Windows.Forms.ContextMenuStrip RowContextMenu;
        private System.Windows.Forms.ContextMenuStrip CellContextMenu;
        private System.Windows.Forms.ContextMenuStrip ColumnContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CopyStripMenuItem_Row;
        private System.Windows.Forms.ToolStripMenuItem PasteStripMenuItem_Row;
        private System.Windows.Forms.ToolStripMenuItem AddStripMenuItem_Row;
        private System.Windows.Forms.ToolStripMenuItem CopyStripMenuItem_Cell;
        private System.Windows.Forms.ToolStripMenuItem PasteStripMenuItem_Cell;
        private System.Windows.Forms.ToolStripMenuItem EditAllStripMenuItem_Cell;
        private System.Windows.Forms.ToolStripMenuItem CopyStripMenuItem_Col;
        private System.Windows.Forms.ToolStripMenuItem PasteStripMenuItem_Col;
        private System.Windows.Forms.ToolStripMenuItem AddStripMenuItem_Col;
        private System.Windows.Forms.ToolStripMenuItem DeleteStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteAddToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FileSelectCombo;
        private System.Windows.Forms.ComboBox GroupSelectCombo;
        private System.Windows.Forms.Button CopyItemBTN;
        private System.Windows.Forms.Button PasteItemBTN;
        private System.Windows.Forms.Button DeleteItemBTN;
        private System.Windows.Forms.Button CloseBTN;
        private System.Windows.Forms.Button SaveBTn;
        private System.Windows.Forms.Button MoveDownSelectRowBTN;
        private System.Windows.Forms.Button MoveUpSelectRowBTN;
        private System.Windows.Forms.Button ImageViewerBTN;
        private System.Windows.Forms.Button RollBackDataBTN;
        private System.Windows.Forms.Button AddRowBTN;
        private System.Windows.Forms.Button ChangeGroupNameBTN;
        private System.Windows.Forms.Button AddGroupBTN;
        private System.Windows.Forms.Button DeleteGroupBTN;
        private System.Windows.Forms.GroupBox Group_btn;
        private System.Windows.Forms.GroupBox Cell_gr;
        private System.Windows.Forms.TextBox FileNameEd;
    }
}
