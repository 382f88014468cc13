using System;
using System.Collections.Generic;
using VALVIVEL.PrireVan.Util;
using System.IO;
using VALVIVEL.PrireVan.Properties;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Logic {
  // Summary:
  //   Manages the current state of the application, including the current profile and global settings.
  public class ValvivelLogic {

    #region DP

    // Summary:
    //   Global instance of this application logic unit
    private static ValvivelLogic _Instance = null;

    #endregion

    #region Constructors

    // Summary:
    //   Creates a new logical unit of the application
    private ValvivelLogic() {
      // Both profiles start as equal defaults, so a fresh profile does not count as changed before
      // anything is edited.
      this.LastSavedProfile = new ValvivelProfile();
      this.CurrentProfile = new ValvivelProfile();
      this.Templates = new List<ValvivelTrigger>();
      this.VersionChecker = new ValvivelVersionChecker();
    }

    #endregion

    #region Static

    // Summary:
    //   Gets a/the singleton instance of the logic of this application
    public static ValvivelLogic DefaultInstance {
      get {
        // The instance is created lazily and without a lock, so first access is expected from a
        // single thread.
        if (_Instance == null)
          _Instance = new ValvivelLogic();
        return _Instance;
      }
    }
    #endregion

    #region Methods

    // Summary:
    //   Refreshes templates list after templates folder update
    public void RefreshTemplates() {
      String path = TemplateDirectory;
      // The list is replaced, not cleared, so code still holding the old list keeps the previous
      // templates.
      Templates = new List<ValvivelTrigger>();

      if (Directory.Exists(path)) {
        // Only top-level *.xml files are read. A file that fails to load is skipped silently, so
        // one broken template does not stop the others from loading.
        foreach (String file in Directory.GetFiles(path, "*.xml", SearchOption.TopDirectoryOnly)) {
          try {
            Templates.Add(ValvivelXmlObjects.LoadObjectFromFile<ValvivelTrigger>(file));
          }
          catch { }
        }
      }
    }
    #endregion

    #region Properties

    // Summary:
    //   Gets or sets the profile as it was last saved. Used to calculate if the current profile has changed.
    public ValvivelProfile LastSavedProfile { get; set; }

    // Summary:
    //   Gets or sets the current profile.
    public ValvivelProfile CurrentProfile { get; set; }

    // Summary:
    //   Gets the folder the templates are read from and saved to. The literal "default" in the
    //   setting means the Templates folder beside the executable; any other value is a path, and
    //   a name means a folder beside the executable as well.
    public String TemplateDirectory {
      get {
        if (Settings.Default.ActionTemplateDirectory == ValvivelUtil.SETTINGS_DEFAULT_VALUE)
          return Path.Combine(Application.StartupPath, "Templates");
        return ValvivelUtil.CheckDirectoryName(Settings.Default.ActionTemplateDirectory);
      }
    }

    // Summary:
    //   Gets the list of templates to display in the add action menu
    public List<ValvivelTrigger> Templates { get; private set; }

    // Summary:
    //   Gets the reference to our version checking unit
    public ValvivelVersionChecker VersionChecker { get; private set; }

    #endregion
  }
}
