/*
 * Pairs a record id with a name and an optional extra string, and its ToString returns the name
 * alone.
 */
namespace Conductor
{
    public class RecordData
    {
        public long id;
        public string name;
        public string extra;
     
        public RecordData(long id, string name)
        {
            this.id = id;
            this.name = name;
        }
        public override string ToString()
        {
            return name;
        }
    
    }
}
