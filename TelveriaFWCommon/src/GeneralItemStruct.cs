namespace Telveria.FW.Common
{
    /// <summary>
    /// A list item that shows a text.
    /// </summary>
    public struct GeneralItemStruct
    {
        public string Name;

        public GeneralItemStruct(string name)
        {
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
