/// <summary>
/// Records one generated frame member: its model beam, two points, a level, the segment kind it
/// came from, and its active, reversed, marked and selected flags. Each constructor call takes the
/// current value of the shared static NextId as Index and then advances it. Indices therefore
/// follow creation order across all instances until NextId is reset. The constructor keeps Level
/// within 0 to 9.
/// </summary>
internal class BeamItem {
	// Fields
	private bool isActive;
	private Tekla.Structures.Model.Beam beam;
	private Tekla.Structures.Geometry3d.Point basePoint;
	private bool isReversed;
	private FrameGenerator.SegmentKind source;
	private int index;
	private bool isMarked;
	private bool isSelected;
	private int level;
	private Tekla.Structures.Geometry3d.Point offsetPoint;
	
	// Constructors
	public BeamItem(bool isActive, int level, bool isReversed, FrameGenerator.SegmentKind source, Tekla.Structures.Plugins.PluginBase plugin) {
		// Post-increment: with NextId at 1, the item gets Index 1 and NextId becomes 2;
		// IsHorizontal relies on this numbering.
		this.index=BeamItem.NextId++;
		this.isMarked=false;
		this.isSelected=false;
		this.isActive=isActive;
		this.level=level;
		this.isReversed=isReversed;
		this.source=source;
		// Runs after level is stored, so it can replace the caller's value.
		this.NormalizeLevel(plugin);
	}
	
	// Properties
	public bool IsActive {
		get {
			return this.isActive;
		}
		private set {
			this.isActive=value;
		}
	}
	public Tekla.Structures.Model.Beam Beam {
		get {
			return this.beam;
		}
		set {
			this.beam=value;
		}
	}
	public Tekla.Structures.Geometry3d.Point BasePoint {
		get {
			return this.basePoint;
		}
		set {
			this.basePoint=value;
		}
	}
	public bool IsReversed {
		get {
			return this.isReversed;
		}
		private set {
			this.isReversed=value;
		}
	}
	public FrameGenerator.SegmentKind Source {
		get {
			return this.source;
		}
		private set {
			this.source=value;
		}
	}
	public int Index {
		get {
			return this.index;
		}
		private set {
			this.index=value;
		}
	}
	/// <summary>
	/// True for Index 1..12: the horizontal members, which are created first after the counter is reset.
	/// </summary>
	public bool IsHorizontal {
		get {
			return this.Index<13;
		}
	}
	public bool IsMarked {
		get {
			return this.isMarked;
		}
		set {
			this.isMarked=value;
		}
	}
	public bool IsSelected {
		get {
			return this.isSelected;
		}
		set {
			this.isSelected=value;
		}
	}
	public int Level {
		get {
			return this.level;
		}
		set {
			this.level=value;
		}
	}
	public Tekla.Structures.Geometry3d.Point OffsetPoint {
		get {
			return this.offsetPoint;
		}
		set {
			this.offsetPoint=value;
		}
	}
	
	// Methods
	private void NormalizeLevel(Tekla.Structures.Plugins.PluginBase plugin) {
		// The range is inclusive: 0 and 9 are kept, while -1 or 10 become 0.
		if (this.Level<0||this.Level>9) {
			this.Level=0;
		}
	}
	
	// Other
	public static int NextId=1;
}
