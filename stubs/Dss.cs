// Stand-in for the DSS runtime, a host that can't be had here: only the members that src/ uses.
using System;
using System.IO;

namespace Microsoft.Dss.Core.Attributes
{
    /// <summary>
    /// Marks a type as part of a service's data contract.
    /// </summary>
    public sealed class DataContractAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member as carried in the data contract.
    /// </summary>
    public sealed class DataMemberAttribute : Attribute
    {
    }
}

namespace Microsoft.Dss.Core
{
    /// <summary>
    /// A type that copies itself and reads and writes its own binary wire form.
    /// </summary>
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);

        void Serialize(BinaryWriter writer);

        object Deserialize(BinaryReader reader);
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBases
{
}
