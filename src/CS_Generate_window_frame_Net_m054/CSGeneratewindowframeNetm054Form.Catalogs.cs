/*
 * Gives the plugin form two helpers that read the Tekla Structures catalogs: one lets the user
 * choose a material, the other lets the user choose a profile and turns a profile name into its
 * numeric dimensions. Each picker loads its catalog items into static lists on first use through
 * CatalogHandler, hands them to a modal selection dialog, and returns either the user's choice or
 * the value it was given. The dimension methods are static and need no instance. They first try to
 * read a name of the form "number*number" directly, then look the name up in the catalog, and
 * return six values ordered by the part's rotation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using T3D=Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Catalogs;

using tm = Tekla.Structures.Model;

namespace CS_Generate_window_frame_Net_m054
{
	public partial class CSGeneratewindowframeNetm054Form : Tekla.Structures.Dialog.PluginFormBase
	{

        /// <summary>
        /// Shows a modal material dialog filled from the material catalog and returns the chosen
        /// material name.
        /// </summary>
        internal class MaterialPicker
        {
                /// <summary>
                /// The owner is stored only so that the dialog can take its icon, so it must not be
                /// null by the time PickMaterial runs.
                /// </summary>
                public MaterialPicker(System.Windows.Forms.Form owner)
                {
                        ownerForm = owner;
                }

                /// <summary>
                /// Loads the shared material list on first use, shows the dialog, and returns the
                /// dialog's selection only if it closed with OK. Otherwise the caller's value comes
                /// back unchanged, so a cancelled dialog leaves the current material as it was.
                /// </summary>
                public string PickMaterial(string currentMaterial)
                {
                        string selectedMaterial = currentMaterial;
                        // The material list is static, so it is loaded once and shared by every
                        // picker in the process. Later calls reuse it without reading the catalog
                        // again.
                        if (materialItems == null)
                        {
                                LoadMaterials();
                        }
                        // The dialog receives the shared list itself together with the current
                        // material name, not a copy built for this call.
                        MaterialSelectionForm materialSelectionForm = new MaterialSelectionForm(materialItems, currentMaterial);
                        materialSelectionForm.Icon = ownerForm.Icon;
                        // ShowDialog is modal and blocks until the user closes the dialog, so
                        // DialogResult is final when it is read on the next line.
                        materialSelectionForm.ShowDialog();
                        if (materialSelectionForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                                selectedMaterial = materialSelectionForm.SelectedMaterial;
                        }
                        return selectedMaterial;
                }

                /// <summary>
                /// Walks the catalog's material enumerator and collects every non-null item into
                /// the static list, showing a wait cursor while it does so.
                /// </summary>
                private void LoadMaterials()
                {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // A new list is assigned before the enumeration starts, so materialItems
                        // is already non-null even if the walk stops early, and PickMaterial will
                        // not call this again.
                        materialItems = new System.Collections.Generic.List<MaterialItem>();
                        MaterialItemEnumerator materialItemEnumerator = new CatalogHandler().GetMaterialItems();
                        while (materialItemEnumerator.MoveNext())
                        {
                                // If reading one entry throws, only that entry is dropped and the
                                // loop moves on to the next MoveNext.
                                try
                                {
                                        if (materialItemEnumerator.Current == null)
                                        {
                                                continue;
                                        }
                                        materialItems.Add(materialItemEnumerator.Current);
                                }
                                catch
                                {
                                }
                        }
                        // The cursor goes back to the default only when the loop ends normally.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }

                /// <summary>
                /// Null means the catalog has not been read yet in this process, and PickMaterial
                /// tests exactly that before it loads.
                /// </summary>
                private static System.Collections.Generic.List<MaterialItem> materialItems;

                /// <summary>
                /// Used only to copy the owner's icon onto the selection dialog.
                /// </summary>
                private System.Windows.Forms.Form ownerForm;
        }

        #region ----------------- Profiilin parametrien hakeminen

        /// <summary>
        /// Profile helper with two parts: static methods that turn a profile name into six
        /// dimension values, and an instance picker that shows a modal profile dialog built from
        /// the library and parametric profile catalogs.
        /// </summary>
        internal class ProfileCatalog
        {
                public ProfileCatalog(System.Windows.Forms.Form owner)
                {
                        ownerForm = owner;
                }

                /// <summary>
                /// Gets height, width, two thicknesses and two additional values for a profile name
                /// from the name itself or from the library profile catalog, then orders them by
                /// rotation. Any value the catalog does not supply stays 0.0, and a name found by
                /// neither route returns six zeros.
                /// </summary>
                public static System.Collections.Generic.List<double> GetLibraryProfileDimensions(string profileName, Position.RotationEnum rotation)
                {
                        System.Collections.Generic.List<double> list = new System.Collections.Generic.List<double>();
                        double height = 0.0;
                        double width = 0.0;
                        double thickness1 = 0.0;
                        double thickness2 = 0.0;
                        double additional1 = 0.0;
                        double additional2 = 0.0;
                        // A name such as "200*100" splits into two parts. A name with no '*' or
                        // with more than one '*' gives a part count other than two and goes
                        // straight to the catalog lookup. profileName must not be null, because
                        // Split is called on it directly.
                        string[] parts = profileName.Split(new char[]
                        {
                                '*'
                        });
                        bool parsed = false;
                        // Only an exact "height*width" pair is read directly, and in that case the
                        // thicknesses and additional values stay zero.
                        if (parts.Length == 2)
                        {
                                try
                                {
                                        // double.Parse uses the current culture, so the decimal
                                        // separator follows the system settings. If either part
                                        // fails to parse, both values are reset and parsed stays
                                        // false, so the name is then looked up in the catalog.
                                        height = double.Parse(parts[0]);
                                        width = double.Parse(parts[1]);
                                        parsed = true;
                                }
                                catch
                                {
                                        height = 0.0;
                                        width = 0.0;
                                }
                        }
                        if (!parsed)
                        {
                                LibraryProfileItem libraryProfileItem = new LibraryProfileItem();
                                // Select returns false when the name is not a library profile, and
                                // the method then returns all zeros.
                                if (libraryProfileItem.Select(profileName))
                                {
                                        // Each parameter is matched against the symbols returned
                                        // by StringTable.bsu for fixed ids. The else-if chain
                                        // gives each parameter at most one target, and when a
                                        // later parameter has the same symbol, its value
                                        // overwrites the earlier one. Two different symbols feed
                                        // each thickness slot.
                                        foreach (ProfileItemParameter profileItemParameter in libraryProfileItem.aProfileItemParameters)
                                        {
                                                string symbol = profileItemParameter.Symbol;
                                                if (symbol == null)
                                                {
                                                        continue;
                                                }
                                                if (symbol == StringTable.bsu(21707))
                                                {
                                                        height = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21701))
                                                {
                                                        width = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21703) || symbol == StringTable.bsu(21697))
                                                {
                                                        thickness1 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21698) || symbol == StringTable.bsu(21724))
                                                {
                                                        thickness2 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21721))
                                                {
                                                        additional1 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21722))
                                                {
                                                        additional2 = profileItemParameter.Value;
                                                }
                                        }
                                }
                        }
                        // FRONT and BACK put width first and height fourth, while every other
                        // rotation swaps them. For "200*100", FRONT gives [100, 0, 0, 200, 0, 0]
                        // and TOP gives [200, 0, 0, 100, 0, 0]. Slots two, three, five and six
                        // never move.
                        if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                        {
                                list.Add(width);
                                list.Add(thickness1);
                                list.Add(thickness2);
                                list.Add(height);
                                list.Add(additional1);
                                list.Add(additional2);
                        }
                        else
                        {
                                list.Add(height);
                                list.Add(thickness1);
                                list.Add(thickness2);
                                list.Add(width);
                                list.Add(additional1);
                                list.Add(additional2);
                        }
                        return list;
                }

                /// <summary>
                /// Works like GetLibraryProfileDimensions, but when the name is not a library
                /// profile it also tries the parametric profile catalog. There, one more symbol
                /// sets height and width together, so the result has the same six-value layout for
                /// both catalog kinds.
                /// </summary>
                public static System.Collections.Generic.List<double> GetProfileDimensions(string profileName, Position.RotationEnum rotation)
                {
                        System.Collections.Generic.List<double> list = new System.Collections.Generic.List<double>();
                        double height = 0.0;
                        double width = 0.0;
                        double thickness1 = 0.0;
                        double thickness2 = 0.0;
                        double additional1 = 0.0;
                        double additional2 = 0.0;
                        string[] parts = profileName.Split(new char[]
                        {
                                '*'
                        });
                        bool parsed = false;
                        if (parts.Length == 2)
                        {
                                try
                                {
                                        height = double.Parse(parts[0]);
                                        width = double.Parse(parts[1]);
                                        parsed = true;
                                }
                                catch
                                {
                                        height = 0.0;
                                        width = 0.0;
                                }
                        }
                        if (!parsed)
                        {
                                LibraryProfileItem libraryProfileItem = new LibraryProfileItem();
                                if (libraryProfileItem.Select(profileName))
                                {
                                        foreach (ProfileItemParameter profileItemParameter in libraryProfileItem.aProfileItemParameters)
                                        {
                                                string symbol = profileItemParameter.Symbol;
                                                if (symbol == null)
                                                {
                                                        continue;
                                                }
                                                if (symbol == StringTable.bsu(21707))
                                                {
                                                        height = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21701))
                                                {
                                                        width = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21703) || symbol == StringTable.bsu(21697))
                                                {
                                                        thickness1 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21698) || symbol == StringTable.bsu(21724))
                                                {
                                                        thickness2 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21721))
                                                {
                                                        additional1 = profileItemParameter.Value;
                                                }
                                                else if (symbol == StringTable.bsu(21722))
                                                {
                                                        additional2 = profileItemParameter.Value;
                                                }
                                        }
                                }
                                else
                                {
                                        // This is reached only when both the direct "height*width"
                                        // parse and the library lookup have failed. If the
                                        // parametric Select also fails, all six values stay zero.
                                        ParametricProfileItem parametricProfileItem = new ParametricProfileItem();
                                        if (parametricProfileItem.Select(profileName))
                                        {
                                                foreach (ProfileItemParameter profileItemParameter2 in parametricProfileItem.aProfileItemParameters)
                                                {
                                                        string symbol = profileItemParameter2.Symbol;
                                                        if (symbol == null)
                                                        {
                                                                continue;
                                                        }
                                                        if (symbol == StringTable.bsu(21707))
                                                        {
                                                                height = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21719))
                                                        {
                                                                // A single parameter under this symbol fills both
                                                                // height and width with the same value, so for it
                                                                // the rotation swap below yields the same numbers in
                                                                // slots one and four.
                                                                height = profileItemParameter2.Value;
                                                                width = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21701))
                                                        {
                                                                width = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21703) || symbol == StringTable.bsu(21697))
                                                        {
                                                                thickness1 = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21698) || symbol == StringTable.bsu(21724))
                                                        {
                                                                thickness2 = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21721))
                                                        {
                                                                additional1 = profileItemParameter2.Value;
                                                        }
                                                        else if (symbol == StringTable.bsu(21722))
                                                        {
                                                                additional2 = profileItemParameter2.Value;
                                                        }
                                                }
                                        }
                                }
                        }
                        // The same rotation rule as in GetLibraryProfileDimensions, so callers can
                        // read the two results with the same indexes.
                        if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                        {
                                list.Add(width);
                                list.Add(thickness1);
                                list.Add(thickness2);
                                list.Add(height);
                                list.Add(additional1);
                                list.Add(additional2);
                        }
                        else
                        {
                                list.Add(height);
                                list.Add(thickness1);
                                list.Add(thickness2);
                                list.Add(width);
                                list.Add(additional1);
                                list.Add(additional2);
                        }
                        return list;
                }

                /// <summary>
                /// Loads both profile lists when needed, shows the dialog with the current name,
                /// and returns the new selection only when the dialog closes with OK. Otherwise
                /// currentProfile is returned unchanged.
                /// </summary>
                public string PickProfile(string currentProfile)
                {
                        string selectedProfile = currentProfile;
                        // Both lists are reloaded if either one is null, because LoadProfiles
                        // always rebuilds the pair together.
                        if (libraryProfiles == null || parametricProfiles == null)
                        {
                                LoadProfiles();
                        }
                        ProfileSelectionForm profileSelectionForm = new ProfileSelectionForm(libraryProfiles, parametricProfiles, currentProfile);
                        profileSelectionForm.Icon = ownerForm.Icon;
                        profileSelectionForm.ShowDialog();
                        if (profileSelectionForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                                selectedProfile = profileSelectionForm.SelectedProfile;
                        }
                        return selectedProfile;
                }

                /// <summary>
                /// Rebuilds the library list and then the parametric list from a single
                /// CatalogHandler, skipping null entries and any entry that throws while being
                /// read. A wait cursor shows for the whole load.
                /// </summary>
                private void LoadProfiles()
                {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        CatalogHandler catalogHandler = new CatalogHandler();
                        ProfileItemEnumerator libraryProfileItems = catalogHandler.GetLibraryProfileItems();
                        // The enumerator's GetSize sets the starting capacity, so the list does
                        // not have to grow while items are added.
                        libraryProfiles = new System.Collections.Generic.List<LibraryProfileItem>(libraryProfileItems.GetSize());
                        while (libraryProfileItems.MoveNext())
                        {
                                try
                                {
                                        if (libraryProfileItems.Current != null)
                                        {
                                                libraryProfiles.Add(libraryProfileItems.Current as LibraryProfileItem);
                                        }
                                }
                                catch
                                {
                                }
                        }
                        // Each list is assigned before its enumeration starts, so PickProfile
                        // finds both non-null after any load that finishes.
                        parametricProfiles = new System.Collections.Generic.List<ParametricProfileItem>();
                        ProfileItemEnumerator parametricProfileItems = catalogHandler.GetParametricProfileItems();
                        while (parametricProfileItems.MoveNext())
                        {
                                try
                                {
                                        if (parametricProfileItems.Current != null)
                                        {
                                                parametricProfiles.Add(parametricProfileItems.Current as ParametricProfileItem);
                                        }
                                }
                                catch
                                {
                                }
                        }
                        // The default cursor is restored only after both enumerations have
                        // finished.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }

                /// <summary>
                /// Static, so these lists are shared by all catalog instances and loaded at most
                /// once unless one of them is null.
                /// </summary>
                private static System.Collections.Generic.List<LibraryProfileItem> libraryProfiles;

                /// <summary>
                /// Filled and replaced together with libraryProfiles by LoadProfiles.
                /// </summary>
                private static System.Collections.Generic.List<ParametricProfileItem> parametricProfiles;

                /// <summary>
                /// Used only to give the profile dialog the owner's icon, so it must not be null
                /// when PickProfile is called.
                /// </summary>
                private System.Windows.Forms.Form ownerForm;
        }

        #endregion

	}
}
