using System;
using System.Activities;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Threading.Tasks;
using XHE.Plugin;
using XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory;
using Xunit;

// The plug-in and its activities, composed through MEF as the host joins them.
public class PluginTests
{
    private static readonly CompositionContainer Container =
        new CompositionContainer(new AssemblyCatalog(typeof(Passport).Assembly));

    private static PluginBase Plugin => Container.GetExportedValue<PluginBase>();

    private static NameValueCollection ImagePath(string path) => new NameValueCollection { { "image_path", path } };

    [Fact]
    public void PluginAndFiveActivitiesCompose()
    {
        Assert.Equal("Plgn_PhotoRecognize", Plugin.GetFullName("ru"));
        Assert.Equal(new[] { "passport", "employment_book", "military", "snils", "passport_registration" }, Plugin.Commands.Select(c => c.Name));
        Assert.Equal(new[] { "EmploymentBook", "Military", "Passport", "PassportRegistration", "Snils" },
            Container.GetExportedValues<Activity>().Select(a => a.GetType().Name).OrderBy(n => n, StringComparer.Ordinal));
    }

    [Fact]
    public async Task UnknownCommandIsNotFound()
    {
        Assert.Equal("command not found", await Plugin.RunCommand("nosuch", new NameValueCollection()));
    }

    [Fact]
    public async Task NullCommandOrArgsThrow()
    {
        await Assert.ThrowsAsync<ArgumentNullException>(() => Plugin.RunCommand(null, new NameValueCollection()));
        await Assert.ThrowsAsync<ArgumentNullException>(() => Plugin.RunCommand("passport", null));
    }

    [Fact]
    public async Task MissingFileOrNoneGivesEmptyResult()
    {
        Assert.Equal("", await Plugin.RunCommand("passport", ImagePath("missing.jpg")));
        Assert.Equal("", await Plugin.RunCommand("snils", ImagePath("None")));
    }

    [Fact]
    public void ActivityDisplayNameIsPluginNameAndActivityName()
    {
        Assert.Equal("Распознавание документов по фотографии:Фото-распознавание: Российский паспорт", new Passport().DisplayName);
    }

    [Fact]
    public void ActivityWithoutImagePathIsRefused()
    {
        var error = Assert.Throws<ArgumentException>(() => WorkflowInvoker.Invoke(new Snils()));
        Assert.Contains("ImagePath", error.Message);
    }
}
