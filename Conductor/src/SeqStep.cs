/*
 * Describes one sequence step, either audio (kind 0) or a pause (kind 1), with a file name and
 * duration.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Solmevo.Utility;

namespace Conductor
{
    public class SeqStep
    {
        public enum SeqStepKind { AudioStep = 0, PauseStep };
        public SeqStepKind kind;
        public string fileName;
        public int duration;
    }

    public class SeqStepList : List<SeqStep> { }

}
