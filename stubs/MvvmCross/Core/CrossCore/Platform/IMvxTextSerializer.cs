// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Platform): text (JSON) serializer interfaces.
namespace Cirrious.CrossCore.Platform
{
    public interface IMvxTextSerializer
    {
        T DeserializeObject<T>(string inputText);
        string SerializeObject(object toSerialise);
    }

    public interface IMvxJsonConverter : IMvxTextSerializer
    {
    }
}
