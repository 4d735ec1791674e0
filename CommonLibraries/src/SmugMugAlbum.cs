/*
 * Holds three settable strings for an album, its name, URI and web URL, with no checks.
 */
namespace CommonLibraries {
  using System;
  using System.Diagnostics.Contracts;
  using Ionic.Zip;
  using Newtonsoft.Json;

  public class SmugMugAlbum {
    public string Name { get; set; }
    public string Uri { get; set; }
    public string WebUrl { get; set; }
  }
}
