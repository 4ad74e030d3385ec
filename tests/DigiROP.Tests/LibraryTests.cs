/*
 * Unit tests for the score and recommendation rules, the patient's required-action logic, the
 * shared data types, personal numbers, config and table helpers, and the console command handler.
 * Most tests build fresh objects or call static methods and compare the results with expected
 * values. The score-table test swaps a private static table by reflection and restores it
 * afterwards. The command tests redirect Console input and output. Parallel test runs are switched
 * off for the assembly, so these process-wide changes do not overlap another test.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel.Description;
using DigiROP.Util;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;
using HOPE_Util_lib2.HOPE;
using Xunit;
using ZALTANO;
using Assert = Xunit.Assert;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigiROP.Tests
{
    public class ScoreTests
    {
        [Fact]
        public void CalcScore_FollowsZoneStageAndOption()
        {
            Assert.Equal(0, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_I, StageCode.Stage_0, OptionCode.Plus));
            // The option raises the score for the same zone and stage: zone II stage 2 gives 7
            // with pre-plus and 13 with plus.
            Assert.Equal(7, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_II, StageCode.Stage_2, OptionCode.Preplus));
            Assert.Equal(13, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_II, StageCode.Stage_2, OptionCode.Plus));
            Assert.Equal(16, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_I, StageCode.Stage_3, null));
            // An undefined zone matches no row, so CalcScore returns null rather than 0.
            Assert.Null(ROPScoreAlgorithm.CalcScore(ZoneCode.Undefined, StageCode.Stage_1, null));
            // The last matching row wins: 4A with APROP matches the APROP row, then the 4A row.
            Assert.Equal(20, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_I, StageCode.Stage_4A, OptionCode.APROP));
            // APROP in zone III stage 1 is expected to score 19, far above the 1 that zone III
            // stage 1 without an option scores in the Observation test.
            Assert.Equal(19, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_III, StageCode.Stage_1, OptionCode.APROP));
        }

        [Fact]
        public void TrySetTable_NullKeepsTable_ATableReplacesIt()
        {
            // ScoreTable is private and static, so it is read by reflection and put back in
            // finally. Otherwise the two-row table would stay in force for every later score test
            // in the process.
            var field = typeof(ROPScoreAlgorithm).GetField("ScoreTable", BindingFlags.NonPublic | BindingFlags.Static);
            var saved = field.GetValue(null);
            try
            {
                // Null keeps the current table, so zone II stage 1 still scores 5 as with the
                // default rows.
                ROPScoreAlgorithm.TrySetTable(null);
                Assert.Equal(5, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_II, StageCode.Stage_1, null));
                ROPScoreAlgorithm.TrySetTable(new[] {
                    new ScoreTableItem(3, ZoneCode.Any, StageCode.Stage_1, null, ActivityCode.Examination, 7, 14),
                    new ScoreTableItem(4, ZoneCode.Zone_II, StageCode.Stage_1, null, ActivityCode.Examination, 7, 14) });
                Assert.Equal(4, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_II, StageCode.Stage_1, null));
                Assert.Equal(3, ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_I, StageCode.Stage_1, null));
                Assert.Null(ROPScoreAlgorithm.CalcScore(ZoneCode.Zone_I, StageCode.Stage_2, null));
            }
            finally { field.SetValue(null, saved); }
        }

        [Fact]
        public void Observation_ScoresTheWorseEye()
        {
            // Right eye: zone III stage 1 with no option. Left eye: zone II stage 3 with plus.
            var obs = new Observation { code = ROPObservationCodes.ROPExamination };
            obs.SetStage(SideEnum.Right, AspectEnum.Nasal, StageCode.Stage_1);
            obs.SetZone(SideEnum.Right, AspectEnum.Nasal, ZoneCode.Zone_III);
            obs.SetStage(SideEnum.Left, AspectEnum.Temporal, StageCode.Stage_3);
            obs.SetZone(SideEnum.Left, AspectEnum.Temporal, ZoneCode.Zone_II);
            obs.SetOption(SideEnum.Left, OptionCode.Plus);
            // The right eye alone scores 1. The call without a side returns 14, the left eye's
            // score and the higher of the two.
            Assert.Equal(1, obs.CalcScore(SideEnum.Right)?.Score);
            Assert.Equal(14, obs.CalcScore()?.Score);
        }
    }

    public class RecommendationTests
    {
        /// <summary>
        /// Only Score matters to the recommendation, so the observation reference is null and the
        /// side and aspect are fixed.
        /// </summary>
        static ScoreObservation Score(int s) => new ScoreObservation(null, SideEnum.Right, AspectEnum.Nasal) { Score = s };

        [Fact]
        public void ScoreZero_BranchesOnGestationalAndPostmenstrualAge()
        {
            // Score 0 is decided by the two ages and not by the table. Gestational age 27+0 at
            // postmenstrual 34+6 gives rule 1A, and reaching 35+0 switches to 1B. Gestational 28+0
            // at 30+0 gives 1C. Gestational 24+0 at 40+1 gives Completed. With no gestational age,
            // no recommendation is returned.
            Assert.Equal("1A", DigiROPActionAlgorithm.CalcRecommendationForScore(Score(0), new Age(27, 0), new Age(34, 6)).BusinessRule.code);
            Assert.Equal("1B", DigiROPActionAlgorithm.CalcRecommendationForScore(Score(0), new Age(27, 0), new Age(35, 0)).BusinessRule.code);
            Assert.Equal("1C", DigiROPActionAlgorithm.CalcRecommendationForScore(Score(0), new Age(28, 0), new Age(30, 0)).BusinessRule.code);
            var done = DigiROPActionAlgorithm.CalcRecommendationForScore(Score(0), new Age(24, 0), new Age(40, 1));
            Assert.Equal(ActivityCode.Completed, done.ActivityCode);
            Assert.Null(DigiROPActionAlgorithm.CalcRecommendationForScore(Score(0), null, new Age(30, 0)));
        }

        [Fact]
        public void NonZeroScore_ComesFromTable()
        {
            // A non-zero score is looked up in the table, so both ages may be null. Score 9 asks
            // for an examination within 4 to 7 days, and score 13 asks for treatment.
            var rec = DigiROPActionAlgorithm.CalcRecommendationForScore(Score(9), null, null);
            Assert.Equal(ActivityCode.Examination, rec.ActivityCode);
            Assert.Equal((4, 7), (rec.MinDays, rec.MaxDays));
            Assert.Equal(ActivityCode.Treatment, DigiROPActionAlgorithm.CalcRecommendationForScore(Score(13), null, null).ActivityCode);
            // The next activity built from the 4 to 7 day range carries 5 days. IsInside accepts a
            // plan at the upper bound of 7 days and rejects 8. It also rejects any plan when the
            // recommendation is null.
            Assert.Equal(5, rec.ToNextActivity().NextActivityDays);
            Assert.True(DigiROPActionAlgorithm.IsInside(rec, new ROPNextActivity { NextActivityCode = ActivityCode.Examination, NextActivityDays = 7 }));
            Assert.False(DigiROPActionAlgorithm.IsInside(rec, new ROPNextActivity { NextActivityCode = ActivityCode.Examination, NextActivityDays = 8 }));
            Assert.False(DigiROPActionAlgorithm.IsInside(null, rec.ToNextActivity()));
        }

        [Fact]
        public void FirstExamination_At31WeeksPmaBelow26WeeksGa_Else6WeeksAfterBirth()
        {
            // Birth on 1 January. At 24+0, 31 weeks postmenstrual age is 7 weeks, or 49 days,
            // later: 19 February. At 26+0 the 6-weeks-after-birth rule applies instead: 42 days,
            // giving 12 February. No gestational age gives null.
            var birth = new Date { year = 2026, month = 1, day = 1 };
            Assert.Equal(new DateTime(2026, 2, 19), DigiROPActionAlgorithm.CalcRecommendedFirstExamination(new Age(24, 0), birth).ToDateTime());
            Assert.Equal(new DateTime(2026, 2, 12), DigiROPActionAlgorithm.CalcRecommendedFirstExamination(new Age(26, 0), birth).ToDateTime());
            Assert.Null(DigiROPActionAlgorithm.CalcRecommendedFirstExamination(null, birth));
        }
    }

    public class PatientRuleTests
    {
        /// <summary>
        /// The default 180 days is 25 weeks and 5 days. Birth is fixed on 1 January so that ages
        /// can be counted from it.
        /// </summary>
        internal static ROPPatient NewPatient(int ga_days = 180)
        {
            var p = new ROPPatient(new Patient { birthDate = new Date { year = 2026, month = 1, day = 1 } });
            p.GestationalAge = new Age(ga_days);
            return p;
        }

        /// <summary>
        /// Builds an examination at the given time whose planned next activity has the given code
        /// and day count.
        /// </summary>
        internal static Observation Exam(DateTime when, Code next, int? days)
        {
            var obs = new Observation { code = ROPObservationCodes.ROPExamination, effective = when };
            obs.SetNextActivity(new ROPNextActivity { NextActivityCode = next, NextActivityDays = days });
            return obs;
        }

        /// <summary>
        /// A single, not yet started activity with the given code and start. An outcome, when
        /// given, is linked through an observation reference.
        /// </summary>
        static Activity Booking(Code code, DateTime start, Observation outcome = null) => new Activity
        {
            type = Activity.Type.single, status = Activity.Status.not_started, code = code, start = new Time(start),
            outcomeReference = outcome == null ? null : new[] { outcome.ToRef<ObservationRef>() }
        };

        [Fact]
        public void RequiredAction_Branches()
        {
            // With no observations, the first examination is the required action.
            var p = NewPatient();
            Assert.Equal(ROPPatient.ActionEnum.FirstExamination, p.RequiredAction());

            var t = new DateTime(2026, 3, 1, 12, 0, 0);
            // An examination whose next activity is undefined counts as incomplete.
            var exam = Exam(t, ActivityCode.Undefined, null);
            p.observations = new[] { exam };
            Assert.Equal(ROPPatient.ActionEnum.IncompleteExamination, p.RequiredAction());

            // A planned examination in 7 days with nothing booked requires booking one.
            exam.SetNextActivity(new ROPNextActivity { NextActivityCode = ActivityCode.Examination, NextActivityDays = 7 });
            Assert.Equal(ROPPatient.ActionEnum.NewExamination, p.RequiredAction());

            // A not-started physical examination on day 7 meets the plan, so nothing is required
            // and that booking is the next activity.
            p.activities = new[] { Booking(HOPEActivityType.AP_Physical_Examination, t.AddDays(7)) };
            Assert.Equal(ROPPatient.ActionEnum.None, p.RequiredAction());
            Assert.Same(p.activities[0], p.NextActivity());

            // The booked examination does not meet a treatment plan, so a treatment is required
            // although the booking stays in place.
            exam.SetNextActivity(new ROPNextActivity { NextActivityCode = ActivityCode.Treatment, NextActivityDays = 2 });
            Assert.Equal(ROPPatient.ActionEnum.NewTreatment, p.RequiredAction());

            // Completed needs no day count and leads to the Complete action.
            exam.SetNextActivity(new ROPNextActivity { NextActivityCode = ActivityCode.Completed });
            Assert.Equal(ROPPatient.ActionEnum.Complete, p.RequiredAction());
        }

        [Fact]
        public void Ages_GestationalPlusPostnatal()
        {
            // 26+3 is 185 days. On 29 January, 28 days or 4 weeks after birth, the postmenstrual
            // age is 30+3. The hour of the day does not change this count.
            var p = NewPatient(new Age(26, 3).TotalDays);
            Assert.Equal("26+3", p.GestationalAge.ToString());
            Assert.Equal(new Age(30, 3), p.PMA(new DateTime(2026, 1, 29, 10, 0, 0)));
            // A patient with no birth date has no postmenstrual age.
            Assert.Null(new ROPPatient(new Patient()).PMA(DateTime.Now));
            // The day part keeps the sign: -10 days is expected to read -3 days, as in -1 week and
            // -3 days.
            Assert.Equal(-3, new Age(-10).Days);
            // Comparing an age with null gives false instead of throwing.
            Assert.False(new Age(3) < null);
            p.GestationalAge = null;
            Assert.Null(p.GestationalAge);
        }
    }

    public class DataTypeTests
    {
        [Fact]
        public void SetIdentifiers_KeepsTheSystem()
        {
            var p = new Patient();
            // The identifier keeps the given system, so a match needs both the value and that
            // system.
            p.SetIdentifiers(new[] { "202601011234" }, "urn:pnr");
            Assert.True(p.MatchesIdentifier("202601011234", "urn:pnr"));
        }

        [Fact]
        public void DateSum_EmptyOrImpossibleDateStaysEmpty()
        {
            // 1 January plus 7 days is 8 January. An empty date and the impossible 30 February
            // both stay empty instead of yielding a date.
            Assert.Equal(new DateTime(2026, 1, 8), new Date { year = 2026, month = 1, day = 1 }.Sum(7).ToDateTime());
            Assert.True(new Date().Sum(7).IsEmpty);
            Assert.True(new Date { year = 2026, month = 2, day = 30 }.Sum(-3).IsEmpty);
        }

        [Fact]
        public void Periods_SharingNoInstantDoNotOverlap()
        {
            // The period runs from 1 to 8 January. One starting on 7 January overlaps it. One
            // starting on 8 January shares only the end instant and does not overlap, so the end
            // lies outside the period. Always and Never do not overlap.
            var week = new Period(new DateTime(2026, 1, 1), new DateTime(2026, 1, 8));
            Assert.True(new Period(new DateTime(2026, 1, 7), new DateTime(2026, 1, 9)).Overlaps(week));
            Assert.False(new Period(new DateTime(2026, 1, 8), new DateTime(2026, 1, 9)).Overlaps(week));
            Assert.False(Period.Always.Overlaps(Period.Never));
        }

        [Fact]
        public void ValuesNotYetSet_ReadAsEmpty()
        {
            // Each call reads a value that was never set and must give an empty result or null
            // instead of throwing.
            var code = new Code("x");
            Assert.Empty(new Observation().FindIndexes(code));
            var answer = new EFormNumericAnswer(code);
            answer.SyncReadOnly();
            Assert.Null(answer.AsDouble());
            var obs = new Observation();
            obs.setValue(new ObservationQuantityRange(code));
            Assert.Null(obs.GetStringValue(code));
            Assert.Null(new ObservationQuantitySet(code).AsString());
            Assert.Null(new ObservationAnnotation(code).AsString());
        }

        [Fact]
        public void OperationServer_OffersFileInfo()
        {
            // The WCF contract built from IOperationServer must list an operation named
            // GetFileInfo.
            Assert.NotNull(ContractDescription.GetContract(typeof(IOperationServer)).Operations.Find("GetFileInfo"));
        }

        [Fact]
        public void ActivityResultMgr_ClearForgetsActivities()
        {
            // One activity with its observation is stored, and Clear must empty both the count and
            // the activities collection.
            var mgr = new ActivityResultMgr(null);
            var a = new Activity { guid = Guid.NewGuid().ToString() };
            mgr.Set(new[] { new ActivityObservation(a, new Observation()) });
            Assert.Equal(1, mgr.Count);
            mgr.Clear();
            Assert.Equal(0, mgr.Count);
            Assert.Empty(mgr.activities);
        }
    }

    public class IdentifierTests
    {
        [Fact]
        public void SwedishPersonalNumber_Normalised()
        {
            // Surrounding spaces are trimmed. The internal form is the twelve digits without the
            // hyphen, and the display form puts the hyphen before the last four.
            var f = IdentifierUtil.TryNormalizeSEPnr(" 20260101-1234 ");
            Assert.True(f.IsValid);
            Assert.Equal("202601011234", f.Internal);
            Assert.Equal("20260101-1234", f.Display);
            // Short forms gain a century: 260101 is expected to become 2026 and 9001011234 to
            // become 1990.
            Assert.Equal("202601011234", IdentifierUtil.TryNormalizeSEPnrString("260101-1234"));
            Assert.Equal("199001011234", IdentifierUtil.TryNormalizeSEPnrString("9001011234"));
            // Month 13 and text that is not a number both fail. Equals matches two written forms
            // of one number.
            Assert.False(IdentifierUtil.TryNormalizeSEPnr("20261301-1234").IsValid);
            Assert.False(IdentifierUtil.TryNormalizeSEPnr("Anna").IsValid);
            Assert.True(IdentifierUtil.Equals("260101-1234", "202601011234"));
        }
    }

    public class ConfigAndTableTests
    {
        [Fact]
        public void HopeIni_UrlRootProviderAndBool()
        {
            // Each run writes hope.ini into a fresh temporary folder, which is deleted at the end.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The file has a comment line, a key with spaces around the equals sign and an account
            // in lower case. The value must come back trimmed, and the account must become the
            // provider in upper case. BoolValue must find hope.TestMode under another case and
            // return the default for a missing key.
            File.WriteAllText(Path.Combine(dir, "hope.ini"), "# comment\nhope.UrlRoot = http://127.0.0.1:9/HOPE_svc/\nhope.Account=demo\nhope.TestMode=true\n");
            var config = new HOPEClientConfig(false);
            config.SetFromShortFile("hope.ini", dir);
            Assert.Equal("http://127.0.0.1:9/HOPE_svc/", config.UrlRoot);
            Assert.Equal("DEMO", config.Provider);
            Assert.True(config.BoolValue("hope.testmode", false));
            Assert.False(config.BoolValue("hope.Missing", false));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PropertyMatrix_ToCsv()
        {
            // Cells are indexed by column name and row. The CSV has a header, one line per row and
            // an empty piece after the last line break, so two rows split into four pieces.
            var pm = new PropertyMatrix();
            pm["pnr", 0] = "20260101-1234";
            pm["name", 1] = "Anna Berg";
            var lines = pm.toCSV().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(2, pm.rowCount);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("pnr", lines[0]);
            Assert.Contains("20260101-1234", lines[1]);
            Assert.Contains("Anna Berg", lines[2]);
        }

        [Fact]
        public void PropertyMatrix_WriteThroughSharerKeepsRowCount()
        {
            var pm = new PropertyMatrix();
            // Sharer works on pm's data. Writing row 1 through it leaves pm at five rows, and Set
            // with a three-row matrix through sharer cuts pm to three.
            for (int i = 0; i < 5; i++) pm["pnr", i] = "p" + i;
            var sharer = new PropertyMatrix();
            sharer.Share(pm);
            sharer["name", 1] = "Anna";
            Assert.Equal(5, pm.rowCount);
            var three = new PropertyMatrix();
            three["pnr", 2] = "x";
            sharer.Set(three);
            Assert.Equal(3, pm.rowCount);
        }

        [Fact]
        public void PropertyList_SelectGivesTheShadowingValue()
        {
            // AddRange with true is expected to let the added value shadow the old one. Select on
            // the db prefix returns entries keyed without the prefix, where host reads the same
            // shadowing value.
            var list = new PropertyList();
            list.Set("db.host", "old");
            var first = new PropertyList();
            first.Set("db.host", "new");
            list.AddRange(first, true);
            Assert.Equal("new", list.Value("db.host"));
            Assert.Equal("new", list.Select("db", true).Value("host"));
        }

        [Fact]
        public void PrintMatrix_PadsColumnsToContent()
        {
            // Indexes are column, then row. The widest first-column value is 10 characters, and
            // with the 3-character separator the second column starts at 13. An empty last cell
            // leaves its line ending at the separator.
            var pm = new PrintMatrix(new[] { "Date", "Score" }, 2);
            pm[0, 0] = "2026-03-01"; pm[1, 0] = "7";
            pm[0, 1] = "2026-03-08";
            pm.AdjustColumnWidthsToContent();
            Assert.Equal(new[] { 0, 13 }, pm.ColumnPositions);
            var lines = pm.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "Date       | Score", "2026-03-01 | 7", "2026-03-08 |" }, lines);
            // With a third row appended and the first column forced to width 4, the empty cell
            // pads to four spaces and the first data row is cut to 2026. Widths set by hand are
            // therefore kept by ToString.
            pm.AppendRow();
            pm[1, 2] = "22";
            pm.ColumnWidths[0] = 4;
            Assert.EndsWith("     | 22" + Environment.NewLine, pm.ToString());
            Assert.StartsWith("2026 | 7", pm.ToString().Split('\n')[1]);
        }
    }

    public class CommandHandlerTests
    {
        class EchoCmd : CommandDescriptor
        {
            /// <summary>
            /// Static so that Action can test for the switch in whatever command line it receives.
            /// </summary>
            public static SwitchDescriptor Upper = new SwitchDescriptor("upper", "", "upper case");
            public EchoCmd() : base("echo", "Print the text") { Arguments.Add(new ArgumentDescriptor("text", "what to print")); Arguments.Add(Upper); }
            public override void Action(string[] cl)
            {
                // Argument 0 is the text, with an empty string when the line has none.
                var text = getArgument(Arguments[0], cl, "");
                Console.WriteLine(Upper.hasSwitch(cl) ? text.ToUpper() : text);
            }
        }

        class SecretCmd : CommandDescriptor
        {
            /// <summary>
            /// The test expects it to be missing from the normal help but present in the full
            /// listing.
            /// </summary>
            public SecretCmd() : base("secret", "Hidden") { Visible = false; }
            public override void Action(string[] cl) => Console.WriteLine("psst");
        }

        /// <summary>
        /// Swaps Console output for a StringWriter and input for the given text, then runs the
        /// action. Both streams are restored in finally, even when an assertion inside throws.
        /// Returns the captured output, and other test classes reuse it.
        /// </summary>
        internal static string Run(Action action, string input = "")
        {
            var out0 = Console.Out; var in0 = Console.In;
            var sw = new StringWriter();
            Console.SetOut(sw); Console.SetIn(new StringReader(input));
            try { action(); } finally { Console.SetOut(out0); Console.SetIn(in0); }
            return sw.ToString();
        }

        [Fact]
        public void Dispatch_Help_Invisible_Unknown_Exit()
        {
            var h = new CommandHandler();
            h.Add(new EchoCmd());
            h.Add(new SecretCmd());
            h.AddStandardCommands();
            // The script holds echo with the switch, ? for help, an unknown word, ?? for the full
            // listing and exit. The final echo must not run because exit ends the loop.
            var text = Run(() => h.CommandLoop(), "echo hello -upper\n?\nbogus\n??\nexit\necho notreached\n");
            Assert.Contains("HELLO", text);
            Assert.Contains("Unknown command: bogus", text);
            Assert.Contains("echo text [-upper]", text);
            Assert.Contains("    Print the text", text);
            // The block from the general heading to the unknown-command message comes from ? and
            // must not list the hidden command. The text after it, holding the ?? output, does.
            var help = text.Substring(text.IndexOf("--- General"), text.IndexOf("Unknown") - text.IndexOf("--- General"));
            Assert.DoesNotContain("secret", help);
            Assert.Contains("secret", text.Substring(text.IndexOf("Unknown")));
            Assert.DoesNotContain("notreached", text);
            // Run returns 1 for an unknown command, and Split drops the quotes so echo prints the
            // bare word.
            Assert.Equal(1, h.Run(new[] { "nothing" }));
            Assert.Contains("hello", Run(() => h.Run(CommandHandler.Split("echo \"hello\""))));
        }

        [Fact]
        public void Save_BareFileNameWritten()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var cwd = Environment.CurrentDirectory;
            // The current directory moves to a temporary folder so that the bare file name lands
            // there. Finally restores it and removes the folder.
            Environment.CurrentDirectory = dir;
            try
            {
                var text = Run(() => new ProviderCommandHandler("").SaveOnFileOrDirectory("out.tab", "a\tb", "P", ""));
                Assert.Contains("Exported to file: out.tab", text);
                Assert.Equal("a\tb", File.ReadAllText(Path.Combine(dir, "out.tab")));
            }
            finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
        }

        [Fact]
        public void Ping_WithoutProvider_Replies()
        {
            // Both ping command types run on a handler with an empty provider and no proxy
            // manager. Each must still get the server's reply and exit with 0.
            foreach (CommandDescriptor ping in new CommandDescriptor[] { new ProviderCommandHandler.PingCommand(), new ProviderCommandHandler.PingCommandEx() })
            {
                var h = new ProviderCommandHandler("");
                h.ClientConfig.UrlRoot = StandIn.UrlRoot;
                h.ProxyMgr = null;
                h.Init("");
                h.Add(ping);
                Assert.Contains("Reply:HOPE stand-in server", Run(() => Assert.Equal(0, h.Run(new[] { "ping" }))));
            }
        }

        [Fact]
        public void TokenValidator_AndOnlyBetweenStrings()
        {
            var tokenizer = new PrecedenceBasedRegexTokenizer();
            // An and between two strings passes. A leading and fails, and so does a doubled and.
            Assert.True(TokenValidator.IsValid(tokenizer.Tokenize("'a' and 'b'")));
            Assert.False(TokenValidator.IsValid(tokenizer.Tokenize("and 'a'")));
            Assert.False(TokenValidator.IsValid(tokenizer.Tokenize("'a' and and 'b'")));
        }
    }
}
