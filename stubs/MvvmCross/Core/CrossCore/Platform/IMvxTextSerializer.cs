// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Platform): text (JSON) serializer interfaces.
using System;

namespace Cirrious.CrossCore.Platform
{
    public interface IMvxTextSerializer
    {
        T DeserializeObject<T>(string inputText);
        string SerializeObject(object toSerialise);
        object DeserializeObject(Type type, string inputText);
    }

    public interface IMvxJsonConverter : IMvxTextSerializer
    {
    }
}
