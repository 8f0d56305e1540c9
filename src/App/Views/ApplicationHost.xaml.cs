/*
 * Points application startup at a relative URI read from the resource lookup.
 */
namespace App.Views {
  using System;
  using System.Windows;

  public sealed partial class ApplicationHost : Application {
    public ApplicationHost() {
      this.StartupUri = new Uri(ResourceLookup.GetString(913051950), UriKind.Relative);
    }
  }
}
