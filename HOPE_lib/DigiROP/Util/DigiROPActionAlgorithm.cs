using System.Collections.Generic;
using HOPE.Types;

namespace DigiROP.Util
{
    /// <summary>
    /// Questa classe contiene gli algoritmi utilizzati nella vista del medico
    /// riguardo le raccomandazioni nella scelta delle attività successive 
    /// </summary>
    public static class DigiROPActionAlgorithm
    {

        /// <summary>
        /// In alternativa alla tabella statica, assegna quella scaricata
        /// da HOPE
        /// </summary>
        /// <param name="tbl"></param>
        public static void TrySetTable(ScoreTableItem[] tbl)
        {
            // la assegno soltanto se ha ricevuto una tabella dagli archivi di HOPE
            if (tbl != null)
            {
                List<RecommendationTuple> proposal = new List<RecommendationTuple>();
                foreach( ScoreTableItem item in tbl)
                {
                    // Rows built from a downloaded table carry no business rule; only the score-0
                    // branch sets one.
                    proposal.Add(new RecommendationTuple(item.Score, new Recommendation(item.RecActivityCode, item.RecMinDays, item.RecMaxDays)));
                }
                // Replaces the whole table, so an empty array makes every nonzero score return
                // null. Score 0 is never looked up here, so a row for it has no effect.
                ProposalTable = proposal;
            }
        }

        /// <summary>
        /// Classe interna per definire una struttura che descriva le raccomandazioni
        /// per lo score
        /// </summary>
        public class Recommendation
        {
            public Code ActivityCode = null;
            public Code BusinessRule = null; 
            public int MinDays = 0;
            public int MaxDays = 0;


            public Recommendation(Code activity, int min, int max, Code business_rule = null)
            {
                MinDays = min;
                MaxDays = max;
                ActivityCode = activity;
                BusinessRule = business_rule;
            }

            /// <summary>
            /// Trasforma la raccomandazione in un formato ROPNextActivity per potervi accedere
            /// </summary>
            /// <returns></returns>
            public ROPNextActivity ToNextActivity()
            {
                // The midpoint uses integer division and rounds down: 7..14 gives 10, 0..3 gives
                // 1, 4..4 gives 4.
                ROPNextActivity ret = new ROPNextActivity();

                // la data è fissata al valore intermedio dell'intervallo raccomandato
                ret.NextActivityDays = (MinDays + MaxDays) / 2;
                ret.NextActivityCode = ActivityCode;
                return ret;
            }
        }


        /// <summary>
        /// Struttura che descrive la struttura tabella in cui ad ogni valore di score
        /// corrisponde una proposta.
        /// La tabella proposta è statica; può essere sostituita da quella
        /// recuperata da HOPE tramite TrySetTable
        /// </summary>
        private static IEnumerable<RecommendationTuple> ProposalTable = new RecommendationTuple[]
        {
                new RecommendationTuple(1,  new Recommendation(ActivityCode.Examination, 14, 14)),
                new RecommendationTuple(2,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(3,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(4,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(5,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(6,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(7,  new Recommendation(ActivityCode.Examination, 7, 14)),
                new RecommendationTuple(8,  new Recommendation(ActivityCode.Examination, 4, 4)),
                new RecommendationTuple(9,  new Recommendation(ActivityCode.Examination, 4, 7)),
                new RecommendationTuple(10, new Recommendation(ActivityCode.Examination, 4, 4)),
                new RecommendationTuple(11, new Recommendation(ActivityCode.Examination, 4, 4)),
                new RecommendationTuple(12, new Recommendation(ActivityCode.Examination, 4, 4)),
                new RecommendationTuple(13, new Recommendation(ActivityCode.Treatment, 0, 3)),
                new RecommendationTuple(14, new Recommendation(ActivityCode.Treatment, 0, 3)),
                new RecommendationTuple(15, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(16, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(17, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(18, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(19, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(20, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(21, new Recommendation(ActivityCode.Treatment, 0, 2)),
                new RecommendationTuple(22, new Recommendation(ActivityCode.Treatment, 0, 2))
        };

        private class RecommendationTuple
        {
            public int Score;
            public Recommendation Proposal;

            public RecommendationTuple(int score, Recommendation prop)
            {
                Score = score;
                Proposal = prop;
            }
        }

        /// <summary>
        /// Calcola la prima data consigliata per una visita di controllo
        /// partendo dalla data di nascita del neonato e dall'EG al parto
        /// </summary>
        /// <param name="GA">Età gestazionale del neonato</param>
        /// <param name="birthdate">Data di nascita neonato</param>
        /// <returns></returns>
        public static Date CalcRecommendedFirstExamination(Age GA, Date birthdate)
        {
            // Stays null when GA or birthdate is null.
            Date ret = null;

            if (GA != null && birthdate != null)
            {
                // calcolo del PMA alla prima visita
                Age PMA = null;
                Age barrier = new Age(26, 0);

                // GA exactly equal to 26+0 takes the else branch.
                if (GA < barrier)
                {
                    PMA = new Age(31, 0);
                }
                else
                { // PMA = GA + 6 + 0
                    PMA = GA + new Age(6, 0);
                }
                // Calcolo della data prima visita
                ret = Age.Sum(birthdate, (PMA - GA));

            }
            return ret;
        }

        /// <summary>
        /// Calcola la Proposal (data, minMaxInterval) per la successiva visita
        /// di controllo
        /// </summary>
        /// <param name="score_obs"></param>
        /// <returns></returns>
        public static Recommendation CalcRecommendationForScore(ScoreObservation score_obs, Age GA, Age PMA)
        {
            // la data restituita sarà nulla se il punteggio non è valido o
            // le informazioni non sono utilizzabili
            Recommendation rec = null;
            // A null observation or score yields null, as does any score missing from the table.
            if (score_obs?.Score == null) return rec;

            // Score 0 never consults the table. It yields null when GA or PMA is null. PMA over
            // 280 days is checked first, so it outranks GA. PMA of exactly 280 days does not count
            // as completed.
            if (score_obs.Score == 0)
            {
                // score = 0   --  Controllo ROP: no
                if (GA != null && PMA != null)
                {

                    // Il bambino è maturo (PMA oltre 40 settimane): controlli completati
                    if (PMA.TotalDays > 280)
                    {
                        rec = new Recommendation(ActivityCode.Completed, 0, 0, new Code("1D"));
                    }
                    else
                    if (GA.TotalDays < (28 * 7))
                    {   // se GA < 28 settimane
                        // PMA of exactly 245 days falls to the 14-day branch. GA of exactly 196
                        // days goes to the 1C branch.
                        if (PMA.TotalDays < (35 * 7))
                        {    // E' PMA inferiore a 35 settimane
                            rec = new Recommendation(ActivityCode.Examination, 7, 7, new Code("1A"));
                            // Programmare l'esame nei successivi 7 gg
                        }
                        else
                        {
                            rec = new Recommendation(ActivityCode.Examination, 14, 14, new Code("1B"));
                            // Programmare l'esame nelle successivi 14 gg
                        }
                    }
                    else
                    { // se GA >= 28 settimane
                      // Programmare l'esame nelle successive 2 settimane
                        rec = new Recommendation(ActivityCode.Examination, 14, 14, new Code("1C"));
                    }
                }
            }
            else
            {
                // valore consigliato dalla tabella
                foreach (var entry in ProposalTable)
                {
                    // No break, so if a downloaded table repeats a score the last matching entry
                    // wins; a score with no entry leaves the result null. The object returned is
                    // the table's own instance, so changing its fields changes every later
                    // recommendation for that score.
                    if (entry.Score == score_obs.Score) rec = entry.Proposal;
                }
            }

            return rec;
        }

        /// <summary>
        /// Controlla se una certa azione è interna alla raccomandazione.
        /// Utilizzata per verificare se l'utente ha scelto una strada differente
        /// da quella suggerita dal sistema, e quindi per abilitare il campo di mottivazione 
        /// </summary>
        /// <param name="r">La raccomandazione</param>
        /// <param name="a">l'azione decisa</param>
        public static bool IsInside(Recommendation r, ROPNextActivity a)
        {
            bool res = true;
            // No recommendation counts as a deviation, so the motivation field gets enabled.
            if (r == null) res = false;
            else
            {
                res &= a.NextActivityCode == r.ActivityCode;
                // Days are checked only when the action needs them; otherwise the activity code
                // alone decides. Both bounds are inclusive, and a missing day count is outside.
                if (a.RequiresDays)
                {
                    res &= (a.NextActivityDays.HasValue && r.MinDays <= a.NextActivityDays && a.NextActivityDays <= r.MaxDays);
                }
            }
            return res;
        }
    }
}
