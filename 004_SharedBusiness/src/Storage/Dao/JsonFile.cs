using System;
using System.IO;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace Shared.Business.Storage.Dao
{
    /// <summary>
    /// A value kept as JSON in a file of the app's private folder, read at first use and written on
    /// each change. Each read gives a new copy, so an edit reaches the file only through Write.
    /// </summary>
    internal sealed class JsonFile<T> where T : new()
    {
        private readonly string _name;
        private readonly object _lock = new object();
        private string _path;
        private string _json;

        public JsonFile(string name)
        {
            _name = name;
        }

        public T Read()
        {
            lock (_lock)
            {
                Load();
                return _json == null ? new T() : JsonConvert.DeserializeObject<T>(_json);
            }
        }

        public void Write(T value)
        {
            lock (_lock)
            {
                Load();
                _json = JsonConvert.SerializeObject(value);
                File.WriteAllText(_path, _json);
            }
        }

        public void Update(Action<T> change)
        {
            lock (_lock)
            {
                var value = Read();
                change(value);
                Write(value);
            }
        }

        public void Delete()
        {
            lock (_lock)
            {
                Load();
                _json = null;
                File.Delete(_path);
            }
        }

        /// <summary>
        /// The device gives each app its own folder; a file read from another folder belongs to
        /// another app, so it is read again from the current one.
        /// </summary>
        private void Load()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, _name);
            if (path == _path)
                return;
            _path = path;
            _json = File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }
}
