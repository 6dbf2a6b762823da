/*
 * Data classes that make up the request body OpenApiV1.handle serializes to JSON before encrypting
 * it. A RequestMode holds a Public part with timestamp, method and version, and a Private part
 * whose servicedata list carries ServicedataItem entries, each with a service name, a tax_num, a
 * numeric timestamp and a list of ParamItem values. Property names become the JSON keys unchanged.
 */
using System;
using System.Collections.Generic;

namespace MiriRia.Utils.Model
{
    public class Public
    {
        private String _timestamp;

        public String timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private String _method;

        public String method
        {
            get { return _method; }
            set { _method = value; }
        }
        private String _version;

        public String version
        {
            get { return _version; }
            set { _version = value; }
        }
    }

    public class ParamItem
    {
        private String _u_type;

        public String u_type
        {
            get { return _u_type; }
            set { _u_type = value; }
        }
        private String _u_category;

        public String u_category
        {
            get { return _u_category; }
            set { _u_category = value; }
        }
        private String _u_name;

        public String u_name
        {
            get { return _u_name; }
            set { _u_name = value; }
        }
        private String _u_num;

        public String u_num
        {
            get { return _u_num; }
            set { _u_num = value; }
        }
    }

    public class ServicedataItem
    {
        private long _timestamp;

        /// <summary>
        /// Unlike Public.timestamp, which is a string, this is a long and serializes as a JSON
        /// number; Kits.currentTimeMillis returns a value of this type.
        /// </summary>
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private List<ParamItem> _param;

        public List<ParamItem> param
        {
            get { return _param; }
            set { _param = value; }
        }
        private String _tax_num;

        public String tax_num
        {
            get { return _tax_num; }
            set { _tax_num = value; }
        }
        private String _service;

        public String service
        {
            get { return _service; }
            set { _service = value; }
        }
    }


    public class Private
    {
        private List<ServicedataItem> _servicedata;

        public List<ServicedataItem> servicedata
        {
            get { return _servicedata; }
            set { _servicedata = value; }
        }
    }

    /// <summary>
    /// Root object passed to OpenApiV1.handle; callers must fill both parts themselves, since
    /// nothing here sets defaults.
    /// </summary>
    public class RequestMode
    {
        private Public _public;

        public Public @public
        {
            get { return _public; }
            set { _public = value; }
        }
        private Private _private;

        public Private @private
        {
            get { return _private; }
            set { _private = value; }
        }
    }
}
