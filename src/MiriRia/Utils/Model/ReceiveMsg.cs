/*
 * Plain data classes that Newtonsoft.Json fills from a service reply: a ReceiveMsg carries a code,
 * a description and a list of CodeItem entries, each holding numeric-looking fields as strings.
 * The lowercase property names are the JSON keys, so renaming a property changes which reply field
 * it binds to.
 */
using System;
using System.Collections.Generic;

namespace MiriRia.Utils.Model
{
    /// <summary>
    /// Built by OpenApiV1.handle from the URL-decoded response body; fields absent from the JSON
    /// stay null.
    /// </summary>
    public class ReceiveMsg
    {
        private String _code;

        public String code
        {
            get { return _code; }
            set { _code = value; }
        }
        private String _describe;

        public String describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        private List<CodeItem> _result;

        /// <summary>
        /// Null when the reply has no result key.
        /// </summary>
        public List<CodeItem> result
        {
            get { return _result; }
            set { _result = value; }
        }
    }

    /// <summary>
    /// One entry of the result list; counts, rates and scores are all kept as text, so callers must
    /// parse them before doing arithmetic.
    /// </summary>
    public class CodeItem
    {
        private String _u_choice_count;

        public String u_choice_count
        {
            get { return _u_choice_count; }
            set { _u_choice_count = value; }
        }
        private String _u_code;

        public String u_code
        {
            get { return _u_code; }
            set { _u_code = value; }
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
        private String _u_rate;

        public String u_rate
        {
            get { return _u_rate; }
            set { _u_rate = value; }
        }
        private String _u_reScore;

        public String u_reScore
        {
            get { return _u_reScore; }
            set { _u_reScore = value; }
        }
        private String _u_recommend_score;

        public String u_recommend_score
        {
            get { return _u_recommend_score; }
            set { _u_recommend_score = value; }
        }
        private String _u_score;

        public String u_score
        {
            get { return _u_score; }
            set { _u_score = value; }
        }
        private String _u_type;

        public String u_type
        {
            get { return _u_type; }
            set { _u_type = value; }
        }
    }
}
