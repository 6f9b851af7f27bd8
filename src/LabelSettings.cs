/*
 * Holds the label attributes of a generated part: number, comment, material, name, prefix,
 * profile, start number and rotation. All of them have private setters, so they stay fixed after
 * construction. One constructor takes the profile as text plus a rotation code and an alternative
 * flag; the other takes a numeric profile and formats it. Both store their inputs first and then
 * call ApplyDefaults, which replaces default or empty values with table strings and keeps
 * StartNumber at 1 or more.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

internal class LabelSettings
	{
	//	Methods
	private void ApplyDefaults(bool numericProfile, bool alternative, PluginBase plugin)
		{
		ComponentOptions option = new ComponentOptions();
		TeklaStructuresSettings.GetOptions(ref option);

		// Only the plugin default is cleared; an explicitly empty comment is kept as it is.
		if (plugin.IsDefaultValue(Comment))
			this.Comment	= String.Empty;
		if (plugin.IsDefaultValue(Material) || (Material == String.Empty))
			{
			if (alternative)
				this.Material	= StringTable.bsu(20616);
			else
				this.Material	= StringTable.bsu(20614);
			}
		if (plugin.IsDefaultValue(Name) || (Name == String.Empty))
			{
			// The numeric-profile constructor passes true, so its default name is empty instead of
			// a table string.
			if (!numericProfile)
				{
				if (alternative)
					this.Name = StringTable.bsu(20616);
				else
					this.Name = StringTable.bsu(20633);
				}
			else
				this.Name	= String.Empty;
			}
		if (plugin.IsDefaultValue(Prefix) || (Prefix == String.Empty))
			this.Prefix		= StringTable.bsu(20626);
		if (plugin.IsDefaultValue(Profile) || (Profile == String.Empty))
			{
			if (alternative)
				this.Profile	= StringTable.bsu(20581);
			else
				this.Profile	= StringTable.bsu(20588);
			}
		// A default becomes 1, and values below 1, such as 0 or -5, are raised to 1.
		if (plugin.IsDefaultValue(StartNumber))
			this.StartNumber	= 1;
		else
			{
			if (StartNumber < 1)
				this.StartNumber= 1;
			}
		}
	
	// Constructors
	public LabelSettings(int number, string comment, string material, string name, string prefix, string profile, int startNumber, int rotation, bool alternative, PluginBase plugin)
		{
		// Numbers 0 to 99 are kept as text, e.g. 7 becomes "7"; a default or out-of-range number
		// takes a table string, replaced by another when alternative is set.
		if (plugin.IsDefaultValue(number) || (number < 0) || (number > 99))
			{
			Number = StringTable.bsu(20658);
			if (alternative)
				Number = StringTable.bsu(6762);
			}
		else
			Number	= number.ToString();
		Comment		= comment;
		Material	= material;
		Name		= name;
		Prefix		= prefix;
		Profile		= profile;
		StartNumber	= startNumber;
		Rotation	= Tekla.Structures.Model.Position.RotationEnum.FRONT;
		// Codes 1, 2 and 3 select TOP, BACK and BELOW; 0 and any other code keep FRONT.
		if (rotation == 1)
			Rotation	= Tekla.Structures.Model.Position.RotationEnum.TOP;
		else
			{
			if (rotation == 2)
				Rotation	= Tekla.Structures.Model.Position.RotationEnum.BACK;
			else
				{
				if (rotation == 3)
					Rotation	= Tekla.Structures.Model.Position.RotationEnum.BELOW;
				}
			}
		ApplyDefaults(false, alternative, plugin);
		}
	public LabelSettings(int number, string comment, string material, string name, string prefix, double profile, int startNumber, PluginBase plugin)
		{
		if (plugin.IsDefaultValue(number) || (number < 0) || (number > 99))
			Number	= StringTable.bsu(6754);
		else
			Number	= number.ToString();
		Comment		= comment;
		Material	= material;
		Name		= name;
		Prefix		= prefix;
		// A default or a value at or below zero gives a table string; otherwise the value is
		// formatted with the invariant culture, so 2.5 becomes "2.5" whatever the current culture.
		if (plugin.IsDefaultValue(profile) || cs_net_lib.Compare.LE(profile, 0d))
			Profile	= StringTable.bsu(20623);
		else
			Profile	= profile.ToString(System.Globalization.CultureInfo.InvariantCulture);
		StartNumber	= startNumber;
		Rotation	= Tekla.Structures.Model.Position.RotationEnum.FRONT;
		// Rotation stays FRONT, and alternative is always false here, so an empty material takes
		// the non-alternative string.
		ApplyDefaults(true, false, plugin);
		}
	
	// Properties
	public string Number
		{
		get
			{
			return number;
			}
		private set
			{
			number	= value;
			}
		}
	public string Comment
		{
		get
			{
			return comment;
			}
		private set
			{
			comment	= value;
			}
		}
	public string Material
		{
		get
			{
			return material;
			}
		private set
			{
			material	= value;
			}
		}
	public string Name
		{
		get
			{
			return name;
			}
		private set
			{
			name	= value;
			}
		}
	public string Prefix
		{
		get
			{
			return prefix;
			}
		private set
			{
			prefix	= value;
			}
		}
	public string Profile
		{
		get
			{
			return profile;
			}
		private set
			{
			profile	= value;
			}
		}
	public Position.RotationEnum Rotation
		{
		get
			{
			return this.rotation;
			}
		private set
			{
			rotation	= value;
			}
		}
	public int StartNumber
		{
		get
			{
			return this.startNumber;
			}
		private set
			{
			startNumber	= value;
			}
		}
	
	// Fields
	private string number;
	private string comment;
	private string material;
	private string name;
	private string prefix;
	private string profile;
	private Position.RotationEnum rotation;
	private int startNumber;
	}
