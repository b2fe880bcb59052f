using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// Lists the saved presets and deletes the chosen one on the device and in the model.
    /// </summary>
    public class Frm009 : Form
    {
        ListBox lst_Preset;
        Button btn_Delete;
        Button btn_Close;
        /// <summary>
        /// Preset slot of each list entry.
        /// </summary>
        List<int> _slots = new List<int>();

        public Frm009()
        {
            Name = "Frm009";
            Text = "Presets";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(240, 220);
            lst_Preset = new ListBox();
            lst_Preset.Name = "lst_Preset";
            lst_Preset.Location = new Point(10, 10);
            lst_Preset.Size = new Size(220, 160);
            btn_Delete = new Button();
            btn_Delete.Name = "btn_Delete";
            btn_Delete.Text = "Delete";
            btn_Delete.Location = new Point(10, 182);
            btn_Delete.Size = new Size(105, 28);
            btn_Delete.Click += new System.EventHandler(btn_Delete_Click);
            btn_Close = new Button();
            btn_Close.Name = "btn_Close";
            btn_Close.Text = "Close";
            btn_Close.DialogResult = DialogResult.Cancel;
            btn_Close.Location = new Point(125, 182);
            btn_Close.Size = new Size(105, 28);
            Controls.Add(lst_Preset);
            Controls.Add(btn_Delete);
            Controls.Add(btn_Close);
            CancelButton = btn_Close;
            AppCommon.SetText(this);
            RefreshList();
        }

        void RefreshList()
        {
            DevMess dev = CSysMess.CurDevRow["mess"] as DevMess;
            lst_Preset.Items.Clear();
            _slots.Clear();
            for (int i = 0; i < dev.PresetFlag.Length; i++)
            {
                if (dev.PresetFlag[i] != 1) continue;
                lst_Preset.Items.Add(dev.ArchiveNames[i]);
                _slots.Add(i);
            }
        }

        void btn_Delete_Click(object sender, System.EventArgs e)
        {
            if (lst_Preset.SelectedIndex < 0) return;
            int slot = _slots[lst_Preset.SelectedIndex];
            DevMess dev = CSysMess.CurDevRow["mess"] as DevMess;
            ProPresetSave del = new ProPresetSave();
            del.PresetNo = (byte)slot;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, del, (ushort)Cmd.PresetDel);
            dev.PresetFlag[slot] = 0;
            dev.Aarhive[slot] = null;
            dev.ArchiveNames[slot] = null;
            RefreshList();
        }
    }
}
