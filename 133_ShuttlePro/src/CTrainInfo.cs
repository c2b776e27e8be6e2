/*
 * Holds a channel's name, LSM serial number and camera letter, defaulting to empty, zero and a
 * space, and shows itself by name.
 */
namespace ShuttlePro
{
    public class CTrainInfo
    {
        public char Camera;
        public string Name;
        public int SerialNum;

        public CTrainInfo()
        {
            this.Name = "";
            this.SerialNum = 0;
            this.Camera = ' ';
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
