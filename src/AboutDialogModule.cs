/*
 * Holds the widget key for the Eto AboutDialog and, for each of twelve dialog properties, three
 * static fields in one fixed shape: a PropertyBinding naming the Eto property, the string key of
 * the attribute, and a SimpleScalarAttributeDefinition built from that key with a comparer and an
 * updater taken from the AboutDialog type. Every field is static and readonly, so each object is
 * built once, before its field is first read, and is then reused. The initializers run in
 * declaration order, which is why each key sits directly above the definition that reads it.
 */
using System;
using Fabulous;

namespace Fabulous.Eto
{
  /// <summary>The store behind the AboutDialog facade: its widget key, and each attribute's binding, key and definition.</summary>
  internal static class AboutDialogModule {
    /// <summary>
    /// The int that Widgets.register hands back for the Eto AboutDialog type; widgets that carry
    /// this key stand for that control.
    /// </summary>
    internal static readonly int widgetKey = Widgets.register<global::Eto.Forms.AboutDialog>();
    internal static readonly global::Eto.Forms.PropertyBinding<string> CopyrightBinding = new global::Eto.Forms.PropertyBinding<string>("Copyright");
    /// <summary>
    /// The definition on the next line reads this key; if the key were moved below it, the key
    /// would still be null when the definition is built.
    /// </summary>
    internal static readonly string CopyrightKey = "AboutDialog_Copyright";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Copyright = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(CopyrightKey, AboutDialog.CopyrightComparer.Instance, AboutDialog.CopyrightUpdater.Instance);
    /// <summary>
    /// The list properties hold a string[]; an array's own Equals compares references, so how two
    /// lists compare is left to DesignersComparer.
    /// </summary>
    internal static readonly global::Eto.Forms.PropertyBinding<string[]> DesignersBinding = new global::Eto.Forms.PropertyBinding<string[]>("Designers");
    internal static readonly string DesignersKey = "AboutDialog_Designers";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Designers = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]>(DesignersKey, AboutDialog.DesignersComparer.Instance, AboutDialog.DesignersUpdater.Instance);
    /// <summary>
    /// Developers and Documenters below follow the Designers shape, each with its own key, comparer
    /// and updater, so a change to one list is compared and applied apart from the others.
    /// </summary>
    internal static readonly global::Eto.Forms.PropertyBinding<string[]> DevelopersBinding = new global::Eto.Forms.PropertyBinding<string[]>("Developers");
    internal static readonly string DevelopersKey = "AboutDialog_Developers";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Developers = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]>(DevelopersKey, AboutDialog.DevelopersComparer.Instance, AboutDialog.DevelopersUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string[]> DocumentersBinding = new global::Eto.Forms.PropertyBinding<string[]>("Documenters");
    internal static readonly string DocumentersKey = "AboutDialog_Documenters";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Documenters = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]>(DocumentersKey, AboutDialog.DocumentersComparer.Instance, AboutDialog.DocumentersUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string> LicenseBinding = new global::Eto.Forms.PropertyBinding<string>("License");
    internal static readonly string LicenseKey = "AboutDialog_License";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> License = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(LicenseKey, AboutDialog.LicenseComparer.Instance, AboutDialog.LicenseUpdater.Instance);
    /// <summary>
    /// Logo holds an Eto.Drawing.Image, again reached through global:: for the same name-resolution
    /// reason.
    /// </summary>
    internal static readonly global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image> LogoBinding = new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image>("Logo");
    internal static readonly string LogoKey = "AboutDialog_Logo";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Logo = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image>(LogoKey, AboutDialog.LogoComparer.Instance, AboutDialog.LogoUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string> ProgramDescriptionBinding = new global::Eto.Forms.PropertyBinding<string>("ProgramDescription");
    internal static readonly string ProgramDescriptionKey = "AboutDialog_ProgramDescription";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ProgramDescription = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(ProgramDescriptionKey, AboutDialog.ProgramDescriptionComparer.Instance, AboutDialog.ProgramDescriptionUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string> ProgramNameBinding = new global::Eto.Forms.PropertyBinding<string>("ProgramName");
    internal static readonly string ProgramNameKey = "AboutDialog_ProgramName";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ProgramName = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(ProgramNameKey, AboutDialog.ProgramNameComparer.Instance, AboutDialog.ProgramNameUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string> TitleBinding = new global::Eto.Forms.PropertyBinding<string>("Title");
    internal static readonly string TitleKey = "AboutDialog_Title";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Title = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(TitleKey, AboutDialog.TitleComparer.Instance, AboutDialog.TitleUpdater.Instance);
    internal static readonly global::Eto.Forms.PropertyBinding<string> VersionBinding = new global::Eto.Forms.PropertyBinding<string>("Version");
    internal static readonly string VersionKey = "AboutDialog_Version";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Version = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(VersionKey, AboutDialog.VersionComparer.Instance, AboutDialog.VersionUpdater.Instance);
    /// <summary>
    /// Website is a System.Uri, which is why the file imports System.
    /// </summary>
    internal static readonly global::Eto.Forms.PropertyBinding<Uri> WebsiteBinding = new global::Eto.Forms.PropertyBinding<Uri>("Website");
    internal static readonly string WebsiteKey = "AboutDialog_Website";
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Uri> Website = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Uri>(WebsiteKey, AboutDialog.WebsiteComparer.Instance, AboutDialog.WebsiteUpdater.Instance);
    /// <summary>
    /// The label and the Uri are separate attributes with separate keys, so each is compared and
    /// updated on its own.
    /// </summary>
    internal static readonly global::Eto.Forms.PropertyBinding<string> WebsiteLabelBinding = new global::Eto.Forms.PropertyBinding<string>("WebsiteLabel");
    internal static readonly string WebsiteLabelKey = "AboutDialog_WebsiteLabel";
    /// <summary>
    /// The last group again keeps its key above its definition, so that the key is set before the
    /// definition reads it.
    /// </summary>
    internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> WebsiteLabel = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(WebsiteLabelKey, AboutDialog.WebsiteLabelComparer.Instance, AboutDialog.WebsiteLabelUpdater.Instance);
  }
}
