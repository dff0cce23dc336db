namespace Telveria.FW.Common.Deploy
{
    /// <summary>
    /// The product's deployment marker, read by the main program's DeployConfiguration.
    /// </summary>
    public class DeployConfiguration
    {
        /// <summary>
        /// 0: the sales edition; 1: the registered edition.
        /// </summary>
        public int DeployVersion
        {
            get { return 0; }
        }
    }
}
