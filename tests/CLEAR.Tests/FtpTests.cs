using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using AutoFTP;
using Xunit;

namespace CLEAR.Tests
{
    public class FtpTests
    {
        // braratro true: plain FTP from the RU host; false: FTPS from the partner host.
        private static string Root(bool braratro)
        {
            return braratro ? "ftp://ftp-ru.releases.example/release_braratro/" : "ftp://ftp.partner-releases.example/release_talrodex/";
        }

        private static string Folder(bool braratro)
        {
            return braratro ? "ftp/release_braratro/" : "ftp/release_talrodex/";
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task DownloadFileAlone_CopiesTheFile_ProgressReaching100(bool braratro)
        {
            byte[] content = Stubs.Bytes(150000, 1);
            Stubs.Write(Folder(braratro) + "files/setup.bin", content);
            string to = Path.Combine(Stubs.NewFolder(), "setup.bin");
            var progress = new Recorder();
            var max = new Recorder();

            await Download.DownloadFileAlone(Root(braratro) + "files/setup.bin", to, braratro, true, CancellationToken.None, progress, max);

            Assert.Equal(content, File.ReadAllBytes(to));
            Assert.Equal(100, progress.Values.Last());
            Assert.Contains(100, max.Values);
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public async Task DownloadFolder_CopiesFilesAndSubfolders(bool braratro, bool async)
        {
            byte[] first = Stubs.Bytes(60000, 2);
            byte[] second = Stubs.Bytes(30000, 3);
            Stubs.Write(Folder(braratro) + "tree/first.bin", first);
            Stubs.Write(Folder(braratro) + "tree/inner/second.bin", second);
            string to = Stubs.NewFolder();
            var progress = new Recorder();

            Task download = Download.DownloadFolder(Root(braratro) + "tree/", to, braratro, async, CancellationToken.None, progress, new Recorder());
            if (async)
            {
                // Asked for async, the call hands back before the copy ends.
                Assert.False(download.IsCompleted);
            }
            await download;

            Assert.Equal(first, File.ReadAllBytes(Path.Combine(to, "first.bin")));
            Assert.Equal(second, File.ReadAllBytes(Path.Combine(to, "inner", "second.bin")));
            Assert.Equal(100, progress.Values.Last());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task Download_OfAMissingFileOrFolder_Throws(bool braratro)
        {
            string to = Stubs.NewFolder();

            await Assert.ThrowsAsync<WebException>(() => Download.DownloadFileAlone(Root(braratro) + "files/missing.bin", Path.Combine(to, "missing.bin"), braratro));
            await Assert.ThrowsAsync<WebException>(() => Download.DownloadFolder(Root(braratro) + "missing/", to, braratro, true));
        }

        [Fact]
        public async Task DownloadFileAlone_WithACancelledToken_StopsTheCopy()
        {
            Stubs.Write("ftp/release_braratro/files/cancel.bin", Stubs.Bytes(200000, 4));
            string to = Path.Combine(Stubs.NewFolder(), "cancel.bin");

            await Download.DownloadFileAlone(Root(true) + "files/cancel.bin", to, true, false, new CancellationToken(true));

            Assert.Equal(0, new FileInfo(to).Length);
        }

        [Fact]
        public void GetFileSize_GivesTheRealSize()
        {
            Stubs.Write("ftp/release_braratro/files/sized.bin", Stubs.Bytes(12345, 5));

            Assert.Equal(12345, FTPHelp.GetFileSize(Root(true) + "files/sized.bin", true));
        }

        [Fact]
        public void CustomDownloadFile_And_GetFilesInFtpDirectory_UseTheGivenLogin()
        {
            byte[] content = Stubs.Bytes(5000, 6);
            Stubs.Write("ftp/release_braratro/custom/plugin.zip", content);
            Stubs.Write("ftp/release_braratro/custom/readme.txt", "read me");
            string to = Path.Combine(Stubs.NewFolder(), "plugin.zip");

            AutoFTP.FTP.custom.DownloadFile(Root(true) + "custom/plugin.zip", "<FTP_LOGIN>", "<FTP_PASSWORD>", to);

            Assert.Equal(content, File.ReadAllBytes(to));
            Assert.Equal(new[] { "plugin.zip", "readme.txt" },
                FTPHelp.GetFilesInFtpDirectory(Root(true) + "custom/", "<FTP_LOGIN>", "<FTP_PASSWORD>").OrderBy(name => name));
        }
    }
}
