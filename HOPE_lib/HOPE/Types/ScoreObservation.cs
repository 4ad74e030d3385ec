/*
 * Ties one computed score to the examination, eye side and aspect it came from, and picks the
 * higher of two such results. Zone, Stage and Option are read from the examination on every
 * access, while the caller sets Score.
 */
namespace HOPE.Types
{
    public class ScoreObservation
    {
        /// <summary>
        /// Null arguments and null scores are skipped. On equal scores obs2 wins, and when neither
        /// has a score the result is null.
        /// </summary>
        public static ScoreObservation Max(ScoreObservation obs1, ScoreObservation obs2)
        {
            int? score1 = obs1?.Score; int? score2 = obs2?.Score;
            if (score1.HasValue && score2.HasValue)
                return score1 > score2 ? obs1 : obs2;
            else if (score1.HasValue) return obs1;
            else if (score2.HasValue) return obs2;
            return null;
        }

        public Observation Examination { get; protected set; }
        public SideEnum Side { get; protected set; }
        public AspectEnum Aspect { get; protected set; }
        public int? Score = null;

        public ScoreObservation(Observation examination, SideEnum side, AspectEnum aspect)
        {
            this.Examination = examination; Side = side; Aspect = aspect;
        }

        public Code Zone => Examination.Zone(Side, Aspect);
        public Code Stage => Examination.Stage(Side, Aspect);
        public Code Option => Examination.Option(Side);

        public override string ToString()
        { return ToString(""); }

        public virtual string ToString(string on_empty)
        {
            string ret = on_empty;
            // A score of 3 renders as " 3"; with no score the on_empty text is returned as given.
            if (Score.HasValue) ret = Score.Value.ToString().PadLeft(2, ' ');
            return ret;
        }
    }
}
