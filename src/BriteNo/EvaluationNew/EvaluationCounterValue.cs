/*
 * Evaluation subtype that adds nothing beyond a Name that is the empty string.
 */
namespace BriteNo.EvaluationNew
{
    public sealed class EvaluationCounterValue : Evaluation
    {
        public EvaluationCounterValue()
        {
        }

        public override string Name
        {
            get { return ""; }
        }
    }
}
