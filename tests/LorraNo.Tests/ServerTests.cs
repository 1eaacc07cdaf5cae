/*
 * Calls the app's HttpRequests directly against the replacement servers, without the device. For
 * each test the constructor's Reset points the app at the stub and empties the member code and the
 * private folder.
 */
using System;
using System.IO;
using ShareCode;
using Xunit;

namespace LorraNo.Tests
{
    /// <summary>The app's HTTP calls against the replacement servers.</summary>
    public class ServerTests
    {
        public ServerTests() => TestApp.Reset();

        [Fact]
        public void LoginKeepsTheMemberCodeOnlyOnSuccess()
        {
            // A refused login writes no code.txt and leaves the member code as Reset emptied it.
            Assert.False(HttpRequests.Login("mario.rossi@example.com", "wrong"));
            Assert.False(File.Exists(TestApp.PrivateFile("code.txt")));
            Assert.Equal(string.Empty, Utils.CODE_AUTO);

            Assert.True(HttpRequests.Login("mario.rossi@example.com", "Segreto1"));
            Assert.Equal("4711", File.ReadAllText(TestApp.PrivateFile("code.txt")));
            Assert.Equal("4711", Utils.CODE_AUTO);
        }

        [Fact]
        public void HashtagsRunFromTheStartOfTheirFirstDayToTheEndOfTheLast()
        {
            // The hashtag request takes CODE_AUTO as its member id, so it is set by hand here. The
            // stub returns the start and end as strings, which the app stretches to the first
            // day's midnight and the last day's final second.
            Utils.CODE_AUTO = "4711";
            var list = HttpRequests.GetListForTwitter();
            Assert.Equal(3, list.Count);
            Assert.Equal("#GiovaniImprenditori", list[0].Hash);
            Assert.Equal(new DateTime(2026, 1, 1, 0, 0, 0), list[0].Inizio);
            Assert.Equal(new DateTime(2015, 5, 31, 23, 59, 59), list[1].Fine);
        }

        [Fact]
        public void RegisterMailsTheProvinceAndARefusedMailGivesFalse()
        {
            Assert.True(HttpRequests.Register("Mario", "Rossi", "Rossi Srl", "office009@association.example", "mario.rossi@example.com", "Bari"));
            string mail = TestApp.LastMail();
            Assert.StartsWith("To: office009@association.example\nFrom: Mario Rossi <mario.rossi@example.com>\nSubject: Registrazione", mail);
            Assert.Contains("NOME: Mario<br>COGNOME: Rossi<br>SOCIET&Agrave;: Rossi Srl<br>EMAIL: mario.rossi@example.com<br>TERRITORIALE: Bari<br>", mail);

            // An empty recipient fails the stub's address pattern, so the stub answers status
            // invalid and Register gives false.
            Assert.False(HttpRequests.Register("Mario", "Rossi", "Rossi Srl", string.Empty, "mario.rossi@example.com", "Bari"));
        }

        [Fact]
        public void FeedbackCarriesTheLike()
        {
            // The like flag becomes YES or NO in the mail body.
            Assert.True(HttpRequests.FeedBack("mario.rossi@example.com", "Bella app", true));
            Assert.Contains("Description: Bella app<br>Like: YES<br>", TestApp.LastMail());
            Assert.True(HttpRequests.FeedBack("mario.rossi@example.com", "Da migliorare", false));
            Assert.Contains("Like: NO", TestApp.LastMail());
        }
    }
}
