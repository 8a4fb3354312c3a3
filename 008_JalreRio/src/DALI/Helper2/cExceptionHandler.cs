using System;

using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    /// <summary>
    /// Checks a command's answer against what the command's meta info allows. A query answers one
    /// byte, 0 to 255; a yes/no query answers YES (0xFF) or nothing, which is its NO; any other
    /// command expects no answer. The handlers for generations 2 to 7 only look up the meta info.
    /// </summary>
    public abstract class aExceptionHandler
    {
        protected static string GetExpectedRange(bool is_query, bool use_yes_no_query_answer)
        {
            if (is_query == false) return "expected = no answer";
            if (use_yes_no_query_answer) return "expected = YES / NO";
            return "expected = 0..255";
        }

        /// <summary>
        /// Throws cTestsequenceException with the answer as data: -1 is a framing VIOLATION, any
        /// other negative code TEST_SYSTEM, a missing answer to a query NO_ANSWER and a value the
        /// command does not allow VALUE. Types listed in accepted are not thrown.
        /// </summary>
        protected static void CheckAnswerException(bool is_query, bool use_yes_no_query_answer, int? answer, eExceptionType[] accepted)
        {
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

    public class cExceptionHandler2 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand2 command)
        {
            cDALICommand2MetaInfo meta_info = null;
            cDALIHelper2.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(meta_info.is_query, meta_info.use_yes_no_query_answer);
        }

        public void CheckAnswerException(eDALICommand2 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand2MetaInfo meta_info = null;
            cDALIHelper2.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(meta_info.is_query, meta_info.use_yes_no_query_answer, answer, accepted);
        }
    }

    public class cExceptionHandler3 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand3 command)
        {
            cDALICommand3MetaInfo meta_info = null;
            cDALIHelper3.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(meta_info.is_query, meta_info.use_yes_no_query_answer);
        }

        public void CheckAnswerException(eDALICommand3 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand3MetaInfo meta_info = null;
            cDALIHelper3.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(meta_info.is_query, meta_info.use_yes_no_query_answer, answer, accepted);
        }
    }

    public class cExceptionHandler4 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand4 command)
        {
            cDALICommand4MetaInfo meta_info = null;
            cDALIHelper4.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(meta_info.is_query, meta_info.use_yes_no_query_answer);
        }

        public void CheckAnswerException(eDALICommand4 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand4MetaInfo meta_info = null;
            cDALIHelper4.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(meta_info.is_query, meta_info.use_yes_no_query_answer, answer, accepted);
        }
    }

    public class cExceptionHandler5 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand5 command)
        {
            cDALICommand5MetaInfo meta_info = null;
            cDALIHelper5.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(meta_info.is_query, meta_info.use_yes_no_query_answer);
        }

        public void CheckAnswerException(eDALICommand5 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand5MetaInfo meta_info = null;
            cDALIHelper5.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(meta_info.is_query, meta_info.use_yes_no_query_answer, answer, accepted);
        }
    }

    public class cExceptionHandler6 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand6 command)
        {
            cDALICommand6MetaInfo meta_info = null;
            cDALIHelper6.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(false, false);
        }

        public void CheckAnswerException(eDALICommand6 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand6MetaInfo meta_info = null;
            cDALIHelper6.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(false, false, answer, accepted);
        }
    }

    public class cExceptionHandler7 : aExceptionHandler
    {
        public string GetExpectedRange(eDALICommand7 command)
        {
            cDALICommand7MetaInfo meta_info = null;
            cDALIHelper7.GetCommandMetaInfo(command, ref meta_info);
            return GetExpectedRange(meta_info.is_query, meta_info.use_yes_no_query_answer);
        }

        public void CheckAnswerException(eDALICommand7 command, int? answer, eExceptionType[] accepted)
        {
            cDALICommand7MetaInfo meta_info = null;
            cDALIHelper7.GetCommandMetaInfo(command, ref meta_info);
            CheckAnswerException(meta_info.is_query, meta_info.use_yes_no_query_answer, answer, accepted);
        }
    }
}
