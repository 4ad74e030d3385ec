// Stand-in for the HOPE server: its in-memory store, seeded from seed.txt beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HOPE.Types;
using HOPE.Util;

namespace HOPEServer
{
    public class Store
    {
        public readonly Dictionary<string, CodeSystem> CodeSystems = new Dictionary<string, CodeSystem>();
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        /// <summary>Pairing code to the token it gives.</summary>
        public readonly Dictionary<string, string> PairingCodes = new Dictionary<string, string>();
        /// <summary>Known token to the user it logs in; null for the service token.</summary>
        public readonly Dictionary<string, Practitioner> Tokens = new Dictionary<string, Practitioner>();
        /// <summary>Live session id to its key and the token that opened it (null for a demo login).</summary>
        public readonly Dictionary<string, (string Key, string Token)> Sessions = new Dictionary<string, (string, string)>();
        public readonly Dictionary<string, ROPPatient> Patients = new Dictionary<string, ROPPatient>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Practitioner> Practitioners = new List<Practitioner>();
        /// <summary>SwedROP registrations sent: patient guid, time and the XML sent.</summary>
        public readonly List<(string PatientGuid, DateTime Time, string Xml)> Registrations = new List<(string, DateTime, string)>();
        public Practitioner User;
        public Organization Organization;
        public CodeSystem Providers;

        /// <summary>
        /// account is the provider code (upper-cased hope.Account); host replaces {host} in the seed.
        /// </summary>
        public Store(string seed_file, string account, string host)
        {
            foreach (var line in File.ReadAllLines(seed_file))
            {
                if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
                var f = line.Replace("{host}", host).Split('|').Select(s => s.Trim()).ToArray();
                switch (f[0])
                {
                    case "code":
                        if (!CodeSystems.ContainsKey(f[1])) CodeSystems[f[1]] = new CodeSystem { name = f[1], concepts = new CodeableConcept[0] };
                        CodeSystems[f[1]].Set(new CodeableConcept(new Code(f[2], f[1]), f[3]));
                        break;
                    case "provider":
                        Providers = new CodeSystem { name = "providers", concepts = new[] { new CodeableConcept(new Code(account, ""), f[1]) } };
                        break;
                    case "user":
                        User = AddPractitioner(f[2], f[3], f[4]);
                        User.guid = f[1];
                        User.SetExtension("HOPE.Location", f[5]);
                        break;
                    case "organization":
                        Organization = new Organization { title = f[1], text = f[1], identifier = new Identifier(f[2]) };
                        break;
                    case "practitioner":
                        AddPractitioner(f[1], f[2], "").telecom = new[] { new ContactPoint { system = new Code("url", ""), value = f[3] } };
                        break;
                    case "setting":
                        Settings[f[1]] = f[2];
                        break;
                    case "pairing":
                        PairingCodes[f[1]] = f[2];
                        Tokens[f[2]] = User;
                        break;
                    case "servicetoken":
                        Tokens[f[1]] = null;
                        break;
                }
            }
        }

        Practitioner AddPractitioner(string identifier, string given, string family)
        {
            var p = new Practitioner { identifier = new Identifier(identifier), name = new HumanName(family, given) };
            Practitioners.Add(p);
            return p;
        }

        public ROPPatient Find(string guid)
        {
            return guid != null && Patients.TryGetValue(guid, out var p) ? p : null;
        }

        /// <summary>The patient of ctx.subject, which the activity and observation calls work on.</summary>
        public ROPPatient Subject(Context ctx)
        {
            return Find(ctx?.subject?.guid) ?? throw new ArgumentException("No stored patient for ctx.subject " + ctx?.subject?.guid);
        }

        /// <summary>Adds or replaces the patient, keeping the observations and activities stored with it.</summary>
        public ROPPatient SavePatient(Patient patient)
        {
            var p = Find(patient.guid);
            if (p == null) Patients[patient.guid] = p = new ROPPatient(patient);
            p.patient = patient;
            return p;
        }

        /// <summary>Replaces the item with the same guid, or appends it.</summary>
        public static void Upsert<T>(ref T[] list, T item) where T : ReferencedObject
        {
            ArrayExtensions.Set(ref list, item, x => Ref.GuidEquals(x.guid, item.guid));
        }
    }
}
