namespace CommonLibraries {
  using System.ComponentModel.DataAnnotations;
  using System.Security;
  using Ionic.Zip;
  using Newtonsoft.Json;

  /// <summary>SmugMug API v2.</summary>
  public partial class SmugMugApiV2 {
  }
}
