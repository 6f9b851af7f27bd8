/// <summary>
/// Ties a picture box in the dialog to its combo box, checkbox and shared counters, and stores
/// on/off flags in attribute text boxes as joined lists. Setting IsHighlighted recolours the
/// picture and writes this panel's flag at entry Position-1 of a list padded to 24. It also enables
/// the panel's own controls and raises or lowers the counts of the shared OptionControl rows and
/// SlotControl slots, each of which rewrites its own four-entry list. Position comes from the
/// static NextSerial, so construction order decides which entry a panel owns. Static helpers map a
/// flat index into one of two grids and swap two panels' states.
/// </summary>
internal class ConnectionPanel {
	// Types
	public class SlotControl {
		// Fields
		private System.Windows.Forms.TextBox attributeTextBox;
		private int slotValue;
		private CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form;
		private System.Windows.Forms.CheckBox checkBox;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox;
		
		// Constructors
		public SlotControl(Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox, System.Windows.Forms.CheckBox checkBox, System.Windows.Forms.TextBox attributeTextBox, CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form) {
			this.ComboBox=comboBox;
			this.checkBox=checkBox;
			this.slotValue=0;
			this.attributeTextBox=attributeTextBox;
			this.form=form;
		}
		
		// Properties
		public int SlotValue {
			get {
				return this.slotValue;
			}
			set {
				this.slotValue=value;
				// Visible only at exactly 4: at 3 or 5 both are hidden, and IsChecked uses the
				// same test.
				this.ComboBox.Visible=this.slotValue==4;
				this.checkBox.Visible=this.slotValue==4;
				System.Collections.Generic.List<string> values=new System.Collections.Generic.List<string>(this.form.GetAttributeText(this.attributeTextBox).Split(new char[] { ';' }));
				// Text that does not split into exactly four parts is replaced by four off entries
				// before this slot is written.
				if (values.Count!=4) {
					values.Clear();
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
				}
				// The combo box name must end in a digit 1 to 4, which picks the entry; for
				// example, a name ending in 3 writes index 2.
				int slot=int.Parse(this.ComboBox.Name[this.ComboBox.Name.Length-1].ToString());
				if (this.slotValue==4)
					values[slot-1]=StringTable.bsu(7232);
				else
					values[slot-1]=StringTable.bsu(7238);
				// Rejoins the entries with the table separator between them and none before the
				// first.
				string text=string.Empty;
				bool first=true;
				foreach (string item in values) {
					if (first) {
						text=text+item;
						first=false;
					}
					else
						text=text+StringTable.bsu(20582)+item;
				}
				this.form.SetAttributeValue(this.attributeTextBox, text);
			}
		}
		public bool IsChecked {
			get {
				return this.slotValue==4;
			}
		}
		public Tekla.Structures.Dialog.UIControls.ImageListComboBox ComboBox {
			get {
				return this.comboBox;
			}
			private set {
				this.comboBox=value;
			}
		}
	}
	public class OptionControl {
		// Fields
		private bool isLocked;
		private int count;
		private CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form;
		private System.Windows.Forms.TextBox attributeTextBox;
		private System.Windows.Forms.CheckBox checkBox;
		private System.Windows.Forms.TextBox label;
		
		// Constructors
		public OptionControl(System.Windows.Forms.TextBox label, System.Windows.Forms.CheckBox checkBox, System.Windows.Forms.TextBox attributeTextBox, CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form) {
			this.Label=label;
			this.checkBox=checkBox;
			this.attributeTextBox=attributeTextBox;
			this.form=form;
			this.isLocked=false;
			this.count=0;
		}
		
		// Properties
		public bool IsLocked {
			get {
				return this.isLocked;
			}
			set {
				this.isLocked=value;
				if (this.isLocked) {
					this.Label.Enabled=false;
					this.checkBox.Enabled=false;
					return;
				}
				// Unlocking re-enables the controls only if panels have raised the count above
				// zero.
				bool enabled=this.count>0;
				this.Label.Enabled=enabled;
				this.checkBox.Enabled=enabled;
			}
		}
		public int Count {
			get {
				return this.count;
			}
			set {
				this.count=value;
				bool enabled=this.count>0;
				if (this.isLocked) {
					this.Label.Enabled=false;
					this.checkBox.Enabled=false;
				} else {
					this.Label.Enabled=enabled;
					this.checkBox.Enabled=enabled;
				}
				System.Collections.Generic.List<string> values=new System.Collections.Generic.List<string>(this.form.GetAttributeText(this.attributeTextBox).Split(new char[] { ';' }));
				if (values.Count!=4) {
					values.Clear();
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
					values.Add(StringTable.bsu(7238));
				}
				int slot=-1;
				// The label name picks one of four entries; an unmatched name leaves the entries
				// as read, but the text is still rewritten.
				if (this.Label.Name==StringTable.bsu(5336))
					slot=0;
				else if (this.Label.Name==StringTable.bsu(5374))
					slot=1;
				else if (this.Label.Name==StringTable.bsu(4381))
					slot=2;
				else if (this.Label.Name==StringTable.bsu(4440))
					slot=3;
				if (slot>=0) {
					// The flag follows count > 0, not the lock, so a locked row still records it.
					if (enabled)
						values[slot]=StringTable.bsu(7232);
					else
						values[slot]=StringTable.bsu(7238);
				}
				string text=string.Empty;
				bool first=true;
				foreach (string item in values) {
					if (first) {
						text=text+item;
						first=false;
					}
					else
						text=text+StringTable.bsu(20582)+item;
				}
				this.form.SetAttributeValue(this.attributeTextBox, text);
			}
		}
		public System.Windows.Forms.TextBox Label {
			get {
				return this.label;
			}
			private set {
				this.label=value;
			}
		}
	}
	
	// Fields
	private System.Windows.Forms.TextBox attributeTextBox;
	private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboBox;
	private CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form;
	private System.Windows.Forms.PictureBox pictureBox;
	private System.Windows.Forms.ComboBox comboBox;
	private System.Windows.Forms.CheckBox checkBox;
	private Tekla.Structures.Geometry3d.Point anchorPoint;
	private System.Collections.Generic.List<SlotControl> slots;
	private int position;
	private System.Collections.Generic.List<OptionControl> rows;
	private Tekla.Structures.Geometry3d.Point referencePoint;
	
	// Other
	public static int NextSerial=1;
	
	// Constructors
	public ConnectionPanel(System.Windows.Forms.PictureBox pictureBox, System.Collections.Generic.List<OptionControl> rows, System.Windows.Forms.ComboBox comboBox, System.Windows.Forms.CheckBox checkBox, System.Windows.Forms.TextBox attributeTextBox, System.Collections.Generic.List<SlotControl> slots, Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboBox, CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form form) {
		// Post-increment gives the first panel Position 1, which owns entry 0 of the 24-entry
		// list.
		this.Position=ConnectionPanel.NextSerial++;
		this.pictureBox=pictureBox;
		this.Rows=rows;
		this.comboBox=comboBox;
		this.checkBox=checkBox;
		this.attributeTextBox=attributeTextBox;
		this.Slots=slots;
		this.imageComboBox=imageComboBox;
		this.form=form;
	}
	
	// Properties
	public bool IsHighlighted {
		get {
			// The highlight state is read back from the colour, so anything else that sets Orange
			// also counts as highlighted.
			return this.pictureBox.BackColor==System.Drawing.Color.Orange;
		}
		set {
			System.Collections.Generic.List<string> values=new System.Collections.Generic.List<string>(this.form.GetAttributeText(this.attributeTextBox).Split(new char[] { ';' }));
			// A single part means the text had no ';' (for example, it was empty), so it is
			// dropped and rebuilt as 24 off entries; longer lists are kept.
			if (values.Count==1) {
				values.Clear();
			}
			while (values.Count<24) {
				values.Add(StringTable.bsu(7238));
			}
			if (value) {
				this.pictureBox.BackColor=System.Drawing.Color.Orange;
				// Position must lie between 1 and the list length.
				values[this.Position-1]=StringTable.bsu(7232);
				}
			else {
				this.pictureBox.BackColor=System.Drawing.Color.Gray;
				values[this.Position-1]=StringTable.bsu(7238);
				}
			this.comboBox.Enabled=value;
			this.checkBox.Enabled=value;
			// Starts at 1, so the first row's count is never changed by a panel.
			for (int row = 1; row<this.Rows.Count; row=row+1) {
				// Counts move by one per call rather than being recomputed, so every true must be
				// matched by a false to return to zero.
				if (value)
					this.Rows[row].Count=this.Rows[row].Count+1;
				else
					this.Rows[row].Count=this.Rows[row].Count-1;
				}
			for (int slot = 0; slot<this.Slots.Count; slot=slot+1) {
				if (value)
					this.Slots[slot].SlotValue=this.Slots[slot].SlotValue+1;
				else
					this.Slots[slot].SlotValue=this.Slots[slot].SlotValue-1;
				}
			string text=string.Empty;
			bool first=true;
			foreach (string item in values) {
				if (first) {
					text=text+item;
					first=false;
					}
				else
					text=text+StringTable.bsu(20582)+item;
				}
			this.form.SetAttributeValue(this.attributeTextBox, text);
		}
	}
	public Tekla.Structures.Geometry3d.Point AnchorPoint {
		get {
			return this.anchorPoint;
		}
		set {
			this.anchorPoint=value;
		}
	}
	public System.Collections.Generic.List<SlotControl> Slots {
		get {
			return this.slots;
		}
		private set {
			this.slots=value;
		}
	}
	public int Position {
		get {
			return this.position;
		}
		private set {
			this.position=value;
		}
	}
	public System.Collections.Generic.List<OptionControl> Rows {
		get {
			return this.rows;
		}
		private set {
			this.rows=value;
		}
	}
	public Tekla.Structures.Geometry3d.Point ReferencePoint {
		get {
			return this.referencePoint;
		}
		set {
			this.referencePoint=value;
		}
	}
	
	// Methods
	public static ConnectionPanel PickControl(int index, ConnectionPanel[,] firstGrid, ConnectionPanel[,] secondGrid) {
		int[] cell=ConnectionPanel.ToGridIndex(index);
		// The third entry selects the grid, and the first two are passed in order as that array's
		// indices.
		if (cell[2]==0) {
			return firstGrid[cell[0], cell[1]];
		}
		if (cell[2]==1) {
			return secondGrid[cell[0], cell[1]];
		}
		return null;
	}
	/// <summary>
	/// Indices 0 to 11 map to the first grid three per row, e.g. 7 gives [1,2,0]; from 12 on, the
	/// second grid uses four per row with rows counted from 12, e.g. 12 gives [0,0,1] and 19 gives
	/// [3,1,1].
	/// </summary>
	public static int[] ToGridIndex(int index) {
		int[] cell=new int[] {
			-1,
			-1,
			-1
		};
		cell[0]=index%3;
		cell[1]=index/3;
		if (cell[1]<=3) {
			cell[2]=0;
		} else {
			cell[0]=index%4;
			cell[1]=index/4-3;
			cell[2]=1;
		}
		return cell;
	}
	public static void SwapRows(ConnectionPanel first, ConnectionPanel second) {
		// Both highlight states and combo selections are captured before any change, because
		// setting IsHighlighted alters enabled states and shared counts.
		bool firstHighlighted = first.IsHighlighted;
		bool secondHighlighted = second.IsHighlighted;
		int firstIndex = first.comboBox.SelectedIndex;
		int secondIndex = second.comboBox.SelectedIndex;
		// Slot combo selections are swapped only when both panels have Position below 13 and at
		// least one slot.
		if (first.Position<13&&(second.Position<13&&(first.Slots.Count>0&&second.Slots.Count>0))) {
			int firstSlotIndex = first.Slots[0].ComboBox.SelectedIndex;
			int secondSlotIndex = second.Slots[0].ComboBox.SelectedIndex;
			first.Slots[0].ComboBox.SelectedIndex=secondSlotIndex;
			second.Slots[0].ComboBox.SelectedIndex=firstSlotIndex;
			}
		// Highlights are set only when they differ, since each set moves the shared counts;
		// reapplying equal states would add to them with no visible change.
		if (firstHighlighted!=secondHighlighted)
			first.IsHighlighted=secondHighlighted;
		first.comboBox.SelectedIndex=secondIndex;
		if (firstHighlighted!=secondHighlighted)
			second.IsHighlighted=firstHighlighted;
		second.comboBox.SelectedIndex=firstIndex;
	}
}
