/*
 * Stores an object of type T as JSON text in NetData, beside a UserLogin, and caches the
 * deserialized object after the first read.
 */
using Newtonsoft.Json;
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBBaseModel<T> : DBBase
    {
        private T _netModel;

        public DBBaseModel()
        {

        }

        public T GetNetModel()
        {
            // Once a model is cached, later direct writes to NetData are not re-read; going
            // through SetNetModel keeps the cache and the JSON in step.
            if (_netModel == null && NetData != null) { _netModel = JsonConvert.DeserializeObject<T>(NetData); }
            return _netModel;
        }

        public void SetNetModel(T data)
        {
            _netModel = data;
            NetData = JsonConvert.SerializeObject(data);
        }

        public string NetData { get; set; }

        public string UserLogin { get; set; }

    }

}
