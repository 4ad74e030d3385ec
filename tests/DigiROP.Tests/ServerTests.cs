using System;
using System.Linq;
using DigiROP.Util;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;
using Xunit;

namespace DigiROP.Tests
{
    public class ServerTests
    {
        [Fact]
        public void DemoLogin_SavedPatientActivityAndObservation_AreFoundBySearchAndLookup()
        {
            var client = StandIn.NewClient();
            Assert.True(client.DemoLogin());
            Assert.Equal("NEO1", client.LocationCode?.code);

            string family = "Server" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var rp = new ROPPatient(new Patient { name = new HumanName(family, "Baby"), identifier = new Identifier("201201011234"), active = true, gender = Gender.female });
            rp.LocationCode = client.LocationCode;
            client.SetCurrentPatientHdl(new ROPPatientHdl(rp));
            client.SavePatient(rp);

            var activity = client.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination);
            var activityRef = client.SaveActivity(activity);
            var obs = new Observation { code = ROPObservationCodes.ROPExamination, effective = client.ProviderNow, status = Observation.Status.final,
                                        subject = client.CurrentCtx.subject, performer = client.UserRef, author = client.UserRef };
            obs.SetStage(SideEnum.Right, AspectEnum.Nasal, StageCode.Stage_2);
            client.SaveOutcome(activityRef, obs);

            var found = client.Search(family.ToLower(), PatientRegisterStatus.active, false, client.LocationCode, 1000);
            var byNumber = client.Search("20120101-1234", PatientRegisterStatus.undefined, false, null, 1000);
            Assert.Contains(byNumber, h => h.Obj.patient.guid == rp.patient.guid);
            foreach (var p in new[] { Assert.Single(found).Obj, client.CurrentPatient /* reloaded by Lookup */ })
            {
                Assert.Equal(family, p.patient.name.family);
                var a = Assert.Single(p.activities);
                Assert.Equal(activity.guid, a.guid);
                Assert.Equal(Activity.Status.completed, a.status);
                Assert.Equal(obs.guid, a.outcomeReference.Single().guid);
                Assert.Equal(StageCode.Stage_2, Assert.Single(p.Examinations).Stage(SideEnum.Right, AspectEnum.Nasal));
            }
        }

        [Fact]
        public void LoginByToken_PairingCodeTokenLogsIn_WrongTokenIsRefused()
        {
            var client = StandIn.NewClient();
            string token = client.VerifyPairingCode("123456");
            Assert.True(token.Length > 6);
            Assert.True(client.LoginByToken(token));
            Assert.IsType<PractitionerRef>(client.UserRef);

            var other = StandIn.NewClient();
            Assert.False(other.LoginByToken(token + "x"));
            Assert.False(other.IsLoggedIn);
            Assert.Null(other.Session);
        }
    }
}
