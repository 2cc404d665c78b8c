/*
 * Composes the plug-in's assembly in one shared MEF container and checks the composition: names,
 * the five commands and the five activities. It also checks argument handling, empty results for
 * files that can't be used, and the scores each command gives for generated white images. Scoring
 * tests first make a fresh temporary script folder and set it on the static host connector, so
 * relative image names resolve against it. The expected scores come from Score, applied to the
 * summed channel means of the image plus each model's bias.
 */
using System;
using System.Activities;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using XHE.Plugin;
using XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory;
using Xunit;

// The plug-in and its activities, composed through MEF as the host joins them.
public class PluginTests
{
    /// <summary>
    /// Built over the assembly that holds Passport, so it finds the plug-in and all of its
    /// activities.
    /// </summary>
    private static readonly CompositionContainer Container =
        new CompositionContainer(new AssemblyCatalog(typeof(Passport).Assembly));

    private static PluginBase Plugin => Container.GetExportedValue<PluginBase>();

    /// <summary>
    /// The key under which commands look for their image.
    /// </summary>
    private static NameValueCollection ImagePath(string path) => new NameValueCollection { { "image_path", path } };

    // A new, empty script folder, set on the host's connector.
    private static string ScriptFolder()
    {
        // A random name keeps files left by other tests out of this folder.
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        // The connector is static, so this folder serves every later command until another test
        // replaces it.
        PluginBase._Connector.ScriptFolder = folder;
        return folder;
    }

    // A white PNG (System.Drawing saves it at 96 dpi) in the folder.
    private static string WhiteImage(string folder, int width, int height)
    {
        var path = Path.Combine(folder, "white.png");
        using (var bitmap = new Bitmap(width, height))
        {
            using (var graphics = Graphics.FromImage(bitmap))
                graphics.Clear(Color.White);
            bitmap.Save(path, ImageFormat.Png);
        }
        return path;
    }

    // What a stand-in model in Data/ gives: 100 * sigmoid(mean R + mean G + mean B + its bias).
    private static double Score(double logit) => 100 / (1 + Math.Exp(-logit));

    [Fact]
    public void PluginAndFiveActivitiesCompose()
    {
        Assert.Equal("Plgn_PhotoRecognize", Plugin.GetFullName("ru"));
        Assert.Equal(new[] { "passport", "employment_book", "military", "snils", "passport_registration" }, Plugin.Commands.Select(c => c.Name));
        // Sorted ordinally so the check doesn't depend on the order MEF gives the exports in.
        Assert.Equal(new[] { "EmploymentBook", "Military", "Passport", "PassportRegistration", "Snils" },
            Container.GetExportedValues<Activity>().Select(a => a.GetType().Name).OrderBy(n => n, StringComparer.Ordinal));
    }

    [Fact]
    public async Task UnknownCommandIsNotFound()
    {
        // An unknown command gives a result string rather than an exception.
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
        // A file that isn't there and the literal "None" both give an empty result rather than a
        // score.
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
        // Invoke refuses the activity because its required ImagePath was never set; the message
        // names the argument.
        var error = Assert.Throws<ArgumentException>(() => WorkflowInvoker.Invoke(new Snils()));
        Assert.Contains("ImagePath", error.Message);
    }

    [Theory]
    [InlineData("passport", -1.5)]
    [InlineData("employment_book", -1.0)]
    [InlineData("military", -0.5)]
    [InlineData("snils", 0.0)]
    [InlineData("passport_registration", 0.5)]
    public async Task CommandScoresRelativeImageWithItsModel(string command, double bias)
    {
        WhiteImage(ScriptFolder(), 300, 300);
        // A white image has channel means summing to 3. Example: passport's bias of -1.5 gives a
        // logit of 1.5 and about 81.76, compared within 0.001.
        Assert.Equal(Score(3 + bias), double.Parse(await Plugin.RunCommand(command, ImagePath("white.png"))), 1e-3);
    }

    [Fact]
    public async Task WideImageIsFittedWithBlackBands()
    {
        WhiteImage(ScriptFolder(), 300, 150);
        // A 300 by 150 image fitted to a square leaves half the area black, so the means sum to
        // 1.5. With passport's bias of -1.5 the logit is 0 and the score is 50.
        Assert.Equal(Score(1.5 - 1.5), double.Parse(await Plugin.RunCommand("passport", ImagePath("white.png"))), 1e-3);
    }

    [Fact]
    public async Task MilitaryActivityScoresAsItsCommand()
    {
        // An absolute path, so the activity and the command read the same file.
        var path = WhiteImage(ScriptFolder(), 120, 80);
        var activity = Container.GetExportedValues<Activity>().OfType<Military>().Single();
        activity.ImagePath = new InArgument<string>(path);
        var result = WorkflowInvoker.Invoke(activity);
        Assert.NotEqual("", result);
        Assert.Equal(await Plugin.RunCommand("military", ImagePath(path)), result);
    }

    [Fact]
    public async Task InitTestCopiesTheTestImagesIntoTheScriptFolder()
    {
        var folder = ScriptFolder();
        // InitTest arrives as an ordinary command, gives an empty result and copies the test
        // images into the folder.
        Assert.Equal("", await Plugin.RunCommand("InitTest", new NameValueCollection()));
        Assert.Equal(20, Directory.GetFiles(folder, "*.jpg", SearchOption.AllDirectories).Length);
    }
}
