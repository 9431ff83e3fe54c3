using System;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Wraps an enum value as a combo box item, so that values of different enum types can stand in
    /// one list and still tell their type.
    /// </summary>
    public class EnumWrapper
    {
        private readonly Enum value;

        public EnumWrapper(Enum value)
        {
            this.value = value;
        }

        /// <summary>
        /// The wrapped value.
        /// </summary>
        public Enum ENUM
        {
            get { return this.value; }
        }

        /// <summary>
        /// The enum type of the wrapped value.
        /// </summary>
        public Type EnumType
        {
            get { return this.value.GetType(); }
        }

        public override string ToString()
        {
            return this.value.ToString();
        }
    }
}
