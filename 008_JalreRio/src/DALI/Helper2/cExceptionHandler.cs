using System;

using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    /// <summary>
    /// Checks a command's answer against what the command's meta info allows. A query answers one
    /// byte, 0 to 255; a yes/no query answers YES (0xFF) or nothing, which is its NO; any other
    /// command expects no answer. The handlers for generations 2 to 7 only look up the meta info.
    /// </summary>
    public abstract class aExceptionHandler<T>
    {
        /// <summary>
        /// Reads the two flags from the command's meta info; a command without meta info leaves
        /// both false.
        /// </summary>
        protected abstract void GetQueryInfo(T command, ref bool is_query, ref bool use_yes_no_query_answer);

        public string GetExpectedRange(T command)
        {
            bool is_query = false, use_yes_no_query_answer = false;
            GetQueryInfo(command, ref is_query, ref use_yes_no_query_answer);
            if (is_query == false) return "expected = no answer";
            if (use_yes_no_query_answer) return "expected = YES / NO";
            return "expected = 0..255";
        }

        /// <summary>
        /// Throws cTestsequenceException with the answer as data: -1 is a framing VIOLATION, any
        /// other negative code TEST_SYSTEM, a missing answer to a query NO_ANSWER and a value the
        /// command does not allow VALUE. Types listed in accepted are not thrown.
        /// </summary>
        public void CheckAnswerException(T command, int? answer, eExceptionType[] accepted)
        {
            bool is_query = false, use_yes_no_query_answer = false;
            GetQueryInfo(command, ref is_query, ref use_yes_no_query_answer);
            eExceptionType? type = null;

            if (answer == null)
            {
                if (is_query && (use_yes_no_query_answer == false)) type = eExceptionType.NO_ANSWER;
            }
            else if (cDALIAnswer.IsAnswerFramingError(answer))
            {
                type = eExceptionType.VIOLATION;
            }
            else if (answer < 0)
            {
                type = eExceptionType.TEST_SYSTEM;
            }
            else if ((is_query == false) || (answer > 0xFF) ||
                     (use_yes_no_query_answer && (cDALIAnswer.IsAnswerYes(answer) == false)))
            {
                type = eExceptionType.VALUE;
            }

            if ((type != null) && ((accepted == null) || (Array.IndexOf(accepted, type.Value) < 0)))
            {
                throw new cTestsequenceException(type.Value, answer);
            }
        }
    }

    public class cExceptionHandler2 : aExceptionHandler<eDALICommand2>
    {
        protected override void GetQueryInfo(eDALICommand2 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
            cDALICommand2MetaInfo meta_info = null;
            cDALIHelper2.GetCommandMetaInfo(command, ref meta_info);
            is_query = meta_info.is_query;
            use_yes_no_query_answer = meta_info.use_yes_no_query_answer;
        }
    }

    public class cExceptionHandler3 : aExceptionHandler<eDALICommand3>
    {
        protected override void GetQueryInfo(eDALICommand3 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
            cDALICommand3MetaInfo meta_info = null;
            cDALIHelper3.GetCommandMetaInfo(command, ref meta_info);
            is_query = meta_info.is_query;
            use_yes_no_query_answer = meta_info.use_yes_no_query_answer;
        }
    }

    public class cExceptionHandler4 : aExceptionHandler<eDALICommand4>
    {
        protected override void GetQueryInfo(eDALICommand4 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
            cDALICommand4MetaInfo meta_info = null;
            cDALIHelper4.GetCommandMetaInfo(command, ref meta_info);
            is_query = meta_info.is_query;
            use_yes_no_query_answer = meta_info.use_yes_no_query_answer;
        }
    }

    public class cExceptionHandler5 : aExceptionHandler<eDALICommand5>
    {
        protected override void GetQueryInfo(eDALICommand5 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
            cDALICommand5MetaInfo meta_info = null;
            cDALIHelper5.GetCommandMetaInfo(command, ref meta_info);
            is_query = meta_info.is_query;
            use_yes_no_query_answer = meta_info.use_yes_no_query_answer;
        }
    }

    /// <summary>
    /// Events are sent by the device, never queried, so every answer is unexpected.
    /// </summary>
    public class cExceptionHandler6 : aExceptionHandler<eDALICommand6>
    {
        protected override void GetQueryInfo(eDALICommand6 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
        }
    }

    public class cExceptionHandler7 : aExceptionHandler<eDALICommand7>
    {
        protected override void GetQueryInfo(eDALICommand7 command, ref bool is_query, ref bool use_yes_no_query_answer)
        {
            cDALICommand7MetaInfo meta_info = null;
            cDALIHelper7.GetCommandMetaInfo(command, ref meta_info);
            is_query = meta_info.is_query;
            use_yes_no_query_answer = meta_info.use_yes_no_query_answer;
        }
    }
}
