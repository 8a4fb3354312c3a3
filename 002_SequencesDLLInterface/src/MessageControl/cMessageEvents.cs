using System;
using System.Linq;
using SupportLibrary.Numbers;
using JalreRio.DALI.Constants;
using SequencesDLLInterface.DLLDataExchange;
using SequencesDLLInterface.SequenceControl;
using SequencesDLLInterface.Sequences;

namespace SequencesDLLInterface.MessageControl
{
	/// <summary>
	/// Message printout for the evaluation of test sequence steps
	/// </summary>
	public static class cMessageEvents
	{
		/// <summary>
		/// Facade to the sequence control.
		/// </summary>
		private static iSequencesControl mySequenceControl { get { return cTestparameters.mySequenceControl; } }

		#region general
		/// <summary>
		/// Get the time as string
		/// </summary>
		/// <param name="time"></param>
		/// <param name="format"></param>
		/// <returns></returns>
		public static string GetTime(int time, int? format)
		{
			string time_message = "";
			if (format == null)
			{
				// When format is null it is picked from the size: 60000 ms and above in minutes,
				// 1000 ms and above in seconds, otherwise milliseconds.
				if (time >= 60000)
				{
					format = 2;
				}
				else if (time >= 1000)
				{
					format = 1;
				}
				else
				{
					format = 0;
				}
			}

			switch ((int)format)
			{
				case 1:
					{
						// Rounded to 4 decimals; 1500 gives "1.5 s" and 1234 gives "1.234 s".
						double time_sec = cNumbers.Round(Convert.ToDouble(time) / 1000, 4);
						time_message = time_sec + " s";
						break;
					}
				case 2:
					{
						// 90000 gives "1.5 minutes"; only exactly 60000 uses the singular.
						double time_min = cNumbers.Round(Convert.ToDouble(time) / 60000, 4);
						string suffix = "";
						if (time_min == 1)
						{
							suffix = " minute";
						}
						else
						{
							suffix = " minutes";
						}
						time_message = time_min + suffix;
						break;
					}
				// Any format other than 1 or 2 prints the raw milliseconds.
				default:
					{
						time_message = time + " ms";
						break;
					}
			}

			return time_message;
		}


		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetValue(byte value)
		{
			return cDALIConstants.GetValueAndValueBinary(value);
		}

		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetValueBinary(byte value, byte mask)
		{
			return cDALIConstants.GetValueBinary(value, mask);
		}

		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetAnswerString(byte value)
		{
			return "answer = " + GetValue(value);
		}

		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetAnswerString(byte[] value)
		{
			// Null or empty means no particular value is required, so the text reads "any reply".
			if ((value == null) || (value.Length == 0))
			{
				return GetAnswerAnyReply();
			}

			string anwser_text = "answer = " + GetValue(value[0]);
			for (int i = 1; i < value.Length; i++)
			{
				// Several allowed values are listed as "answer = a or b or c".
				anwser_text = anwser_text + " or " + GetValue(value[i]);
			}

			return anwser_text;
		}

		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="dali_result"></param>
		/// <returns></returns>
		public static string GetAnswerString(cDaliResultTestsequences dali_result)
		{
			return GetAnswerString(dali_result.relevant_result.GetAnswer());
		}

		/// <summary>
		/// Get the answer as human readable answer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetAnswerString(string value)
		{
			return "answer = " + value;
		}

		/// <summary>
		/// Get the framing error answer as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerFramingError()
		{
			return GetAnswerString("framing error");
		}

		/// <summary>
		/// Get the timeout (no answer of forward frame) as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerTimeout()
		{
			return GetAnswerString("timeout");
		}

		/// <summary>
		/// Get the error (no possibility to send a forward frame) as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerError()
		{
			// Unlike the other answer texts this one has no "answer = " prefix.
			return "interface error";
		}

		/// <summary>
		/// Get busy as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerBusy()
		{
			return GetAnswerString("busy/error");
		}

		/// <summary>
		/// Get any reply as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerAnyReply()
		{
			return GetAnswerString("any reply");
		}

		/// <summary>
		/// Get no errors as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerNoErrors()
		{
			return GetAnswerString("no errors");
		}

		/// <summary>
		/// Get yes as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerYes()
		{
			return GetAnswerString("YES");
		}

		/// <summary>
		/// Get no as human readable answer
		/// </summary>
		/// <returns></returns>
		public static string GetAnswerNo()
		{
			return GetAnswerString("NO");
		}
		#endregion

		#region expect
		/// <summary>
		/// Put "an error occurred" message for answers, which are not OK.
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="error_message"></param>
		/// <param name="expected_message"></param>
		public static void MessageErrorOnFailingAnswer(cDaliResultTestsequences dali_result, string error_message, string expected_message)
		{
			string anwser_text = "";
			// The order matters: a valid answer is shown first, then framing error, then timeout,
			// and anything else is reported as an interface error.
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				anwser_text = GetAnswerString(dali_result);
			}
			else if (dali_result.relevant_result.IsFramingError() == true)
			{
				anwser_text = GetAnswerFramingError();
			}
			else if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				anwser_text = GetAnswerTimeout();
			}
			else
			{
				anwser_text = GetAnswerError();
			}

			mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed)
		{
			// Mask 255 compares all eight bits, and a null expected_string makes the text come
			// from the plain value instead of the binary form.
			return ExpectAnswer(dali_result, expected_answer, 255, null, error_message, ref test_passed);
		}

		/// <summary>
		/// Check whether the Control Gear response has one of the specified answers
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answers">Allowed answers</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte[] expected_answers
			, string error_message
			, ref bool test_passed)
		{
			// all answers ok if no answer is given
			if (expected_answers == null)
			{
				return ExpectAnyAnswer(dali_result, error_message, ref test_passed);
			}

			// An empty list is treated like null, so every reply is accepted.
			if (expected_answers.Length == 0)
			{
				return ExpectAnyAnswer(dali_result, error_message, ref test_passed);
			}

			string expected_anwser_text = GetAnswerString(expected_answers);
			string anwser_text = GetAnswerString(dali_result);
			bool answer_is_ok = false;

			// Duplicates in expected_answers do no harm because matches are ORed together.
			for (int i = 0; i < expected_answers.Length; i++)
			{
				// The match is computed before IsAnswer() is known; it only counts once the reply
				// turns out to be a real answer below.
				answer_is_ok |= (dali_result.relevant_result.GetAnswer() == expected_answers[i]);
			}

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (answer_is_ok == true)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}

			test_passed = false;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Masked expected answer</param>
		/// <param name="mask">Mask for answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, byte mask
			, string error_message
			, ref bool test_passed)
		{
			// The binary text shows the mask, so the report makes clear which bits were compared.
			string expected_string = GetValueBinary(expected_answer, mask);
			return ExpectAnswer(dali_result, expected_answer, mask, expected_string, error_message, ref test_passed);
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Masked expected answer</param>
		/// <param name="mask">Mask for answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		private static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, byte mask
			, string expected_string
			, string error_message
			, ref bool test_passed)
		{
			string expected_anwser_text = "";
			if (expected_string != null)
			{
				expected_anwser_text = GetAnswerString(expected_string);
			}
			else
			{
				expected_anwser_text = GetAnswerString(expected_answer);
			}
			
			string anwser_text = GetAnswerString(dali_result);

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				// Only the bits set in mask are compared, so expected_answer must already be
				// masked; with mask 0x0F and expected 0x05, a reply of 0xA5 passes but 0xA6 fails.
				if ((dali_result.relevant_result.GetAnswer() & mask) == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}

			test_passed = false;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer greater than limit
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswerGreaterThan(cDaliResultTestsequences dali_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string limit_value = GetValue(expected_answer);
			string expected_anwser_text = "answer > " + limit_value;
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (dali_result.relevant_result.GetAnswer() > expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}
			test_passed = false;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response is not the specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="not_expected_answer">Not expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer not as specified</returns>
		public static bool ExpectAnswerNot(cDaliResultTestsequences dali_result
			, byte not_expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string condition_value = GetValue(not_expected_answer);
			string expected_anwser_text = "answer != " + condition_value;
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (dali_result.relevant_result.GetAnswer() != not_expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}
			test_passed = false;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Put "an error occurred" message for answers, which are not OK.
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="error_message"></param>
		/// <param name="expected_message"></param>
		/// <param name="answer"></param>
		public static void MessageErrorOnFailingAnswer(cDaliResultTestsequences dali_result, string error_message, string expected_message, ref byte answer)
		{
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				// The received byte is passed back even on a failing compare; without an answer,
				// answer keeps whatever the caller set.
				answer = dali_result.relevant_result.GetAnswer();
			}
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			return ExpectAnswer(dali_result, expected_answer, 255, null, error_message, ref test_passed, ref answer);
		}

		/// <summary>
		/// Check whether the Control Gear response has one of the specified answers
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answers">Allowed answers</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte[] expected_answers
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			// all answers ok if no answer is given
			if (expected_answers == null)
			{
				return ExpectAnyAnswer(dali_result, error_message, ref test_passed, ref answer);
			}

			if (expected_answers.Length == 0)
			{
				return ExpectAnyAnswer(dali_result, error_message, ref test_passed, ref answer);
			}

			string expected_anwser_text = GetAnswerString(expected_answers);
			string anwser_text = GetAnswerString(dali_result);
			bool answer_is_ok = false;

			for (int i = 0; i < expected_answers.Length; i++)
			{
				answer_is_ok |= (dali_result.relevant_result.GetAnswer() == expected_answers[i]);
			}

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (answer_is_ok == true)
				{
					answer = dali_result.relevant_result.GetAnswer();
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}

			test_passed = false;
			// answer is reset to 0 before the error report; the masked overloads then put back the
			// received byte if one arrived, but this path does not.
			answer = 0;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Masked expected answer</param>
		/// <param name="mask">Mask for answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, byte mask
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			string expected_string = GetValueBinary(expected_answer, mask);
			return ExpectAnswer(dali_result, expected_answer, mask, expected_string, error_message, ref test_passed, ref answer);
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Masked expected answer</param>
		/// <param name="mask">Mask for answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer as expected</returns>
		private static bool ExpectAnswer(cDaliResultTestsequences dali_result
			, byte expected_answer
			, byte mask
			, string expected_string
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			string expected_anwser_text = "";
			if (expected_string != null)
			{
				expected_anwser_text = GetAnswerString(expected_string);
			}
			else
			{
				expected_anwser_text = GetAnswerString(expected_answer);
			}

			string anwser_text = GetAnswerString(dali_result);

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if ((dali_result.relevant_result.GetAnswer() & mask) == expected_answer)
				{
					answer = dali_result.relevant_result.GetAnswer();
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}

			test_passed = false;
			answer = 0;
			// The ref overload writes the actual reply into answer even though the check failed,
			// so callers can still log or use it.
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text, ref answer);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer greater than limit
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswerGreaterThan(cDaliResultTestsequences dali_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			string limit_value = GetValue(expected_answer);
			string expected_anwser_text = "answer > " + limit_value;
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (dali_result.relevant_result.GetAnswer() > expected_answer)
				{
					answer = dali_result.relevant_result.GetAnswer();
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}
			test_passed = false;
			answer = 0;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text, ref answer);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response is not the specified answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="not_expected_answer">Not expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is answer not as specified</returns>
		public static bool ExpectAnswerNot(cDaliResultTestsequences dali_result
			, byte not_expected_answer
			, string error_message
			, ref bool test_passed
			, ref byte answer)
		{
			string condition_value = GetValue(not_expected_answer);
			string expected_anwser_text = "answer != " + condition_value;
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (dali_result.relevant_result.GetAnswer() != not_expected_answer)
				{
					answer = dali_result.relevant_result.GetAnswer();
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}
			}
			test_passed = false;
			answer = 0;
			MessageErrorOnFailingAnswer(dali_result, error_message, expected_anwser_text, ref answer);
			return false;
		}

		/// <summary>
		/// Put "an error occurred" message for answers, which are an answer and expected to be an no answer.
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="expected_message"></param>
		/// <param name="error_message"></param>
		public static void MessageErrorOnFailingNoAnswer(cDaliResultTestsequences dali_result, string error_message, string expected_message)
		{
			string anwser_text = "";
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				anwser_text = GetAnswerString(dali_result);
			}
			else if (dali_result.relevant_result.IsFramingError() == true)
			{
				anwser_text = GetAnswerFramingError();
			}
			else
			{
				// A timeout cannot reach here because the caller accepts it, so only framing and
				// interface errors need their own text.
				anwser_text = GetAnswerError();
			}

			mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear response has an no answer
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is no answer</returns>
		public static bool ExpectNoAnswer(cDaliResultTestsequences dali_result, string error_message, ref bool test_passed)
		{
			string expected_anwser_text = GetAnswerTimeout();
			// Both texts are "timeout", because a passed step can only be a timeout.
			string anwser_text = GetAnswerTimeout();
			if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
				return true;
			}
			test_passed = false;
			MessageErrorOnFailingNoAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Set message for every error
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="error_message"></param>
		/// <param name="expected_message"></param>
		public static void MessageErrorOnAnyAnswer(cDaliResultTestsequences dali_result, string error_message, string expected_message)
		{
			string anwser_text = "";
			// This is only called once a real answer is ruled out, so no answer text is built.
			if (dali_result.relevant_result.IsFramingError() == true)
			{
				anwser_text = GetAnswerFramingError();
			}
			else if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				anwser_text = GetAnswerTimeout();
			}
			else
			{
				anwser_text = GetAnswerError();
			}

			mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear response has an answer of any kind
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is any answer</returns>
		public static bool ExpectAnyAnswer(cDaliResultTestsequences dali_result, string error_message, ref bool test_passed)
		{
			byte answer = 0;
			return ExpectAnyAnswer(dali_result, error_message, ref test_passed, ref answer);
		}

		/// <summary>
		/// Check whether the Control Gear response has an answer of any kind
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <returns>Is any answer</returns>
		public static bool ExpectAnyAnswer(cDaliResultTestsequences dali_result, string error_message, ref bool test_passed, ref byte answer)
		{
			string expected_anwser_text = GetAnswerAnyReply();
			string anwser_text = GetAnswerString(dali_result);

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				answer = dali_result.relevant_result.GetAnswer();
				mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
				return true;
			}
			test_passed = false;
			answer = 0;
			MessageErrorOnAnyAnswer(dali_result, error_message, expected_anwser_text);
			return false;
		}


		/// <summary>
		/// Put "an error occurred" message for any answer (except no answer), which are no error and expected to be an no error .
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="expected_message"></param>
		/// <param name="error_message"></param>
		public static void MessageErrorOnNoError(cDaliResultTestsequences dali_result, string error_message, string expected_message)
		{
			string anwser_text = "";
			if (dali_result.relevant_result.IsFramingError() == true)
			{
				anwser_text = GetAnswerFramingError();
			}
			else
			{
				anwser_text = GetAnswerError();
			}

			mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear response has no error (but does not expect an answer necessarily)
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is no error</returns>
		public static bool ExpectNoErrors(
			cDaliResultTestsequences dali_result,
			string error_message,
			ref bool test_passed)
		{
			byte answer = 0;
			// The values passed back are discarded; only the result and test_passed matter to the
			// caller.
			bool no_answer = true;
			return ExpectNoErrors(dali_result, error_message, ref test_passed, ref answer, ref no_answer);
		}

		/// <summary>
		/// Check whether the Control Gear response has no error (and possibly an answer)
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="answer">actual answer</param>
		/// <param name="no_answer">Set true if there was no answer</param>
		/// <returns>Is no error</returns>
		public static bool ExpectNoErrors(
			cDaliResultTestsequences dali_result,
			string error_message,
			ref bool test_passed,
			ref byte answer,
			ref bool no_answer)
		{
			string expected_anwser_text = GetAnswerNoErrors();
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				string anwser_text = GetAnswerString(dali_result);
				answer = dali_result.relevant_result.GetAnswer();
				no_answer = false;
				mySequenceControl.MessageEventStepEvaluate(
					true,
					anwser_text,
					"",
					expected_anwser_text);
				return true;
			}
			else if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				string anwser_text = GetAnswerTimeout();
				// A timeout is an accepted outcome here; answer 0 together with no_answer true
				// tells it apart from a real reply of 0.
				answer = 0;
				no_answer = true;
				mySequenceControl.MessageEventStepEvaluate(
					true,
					anwser_text,
					"",
					expected_anwser_text);
				return true;
			}
			test_passed = false;
			answer = 0;
			// no_answer is set true on errors too, so callers must check the return value or
			// test_passed to tell an error from a timeout.
			no_answer = true;
			MessageErrorOnNoError(dali_result, error_message, expected_anwser_text);
			return false;
		}
		#endregion

		/// <summary>
		/// Check whether the Control Gear responds with extended version number and whether the reported device_type supports extended version number
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="current_device_type">Current device type</param>
		/// <param name="expected_device_type">Expected device type</param>
		/// <param name="answer_comment">Comment in case of an expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="device_type_supported">Is a device type supported</param>
		/// <returns>Is device type supported</returns>
		public static bool ExpectDeviceTypeVersionNumber(
			cDaliResultTestsequences dali_result,
			int current_device_type,
			int expected_device_type,
			string fail_message,
			string answer_comment,
			string timeout_comment,
			string error_message,
			ref bool test_passed,
			ref bool device_type_supported)
		{
			string expected_anwser_text = GetAnswerAnyReply();
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				if (current_device_type == expected_device_type)
				{
					device_type_supported = true;
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, answer_comment, expected_anwser_text);
					return true;
				}

				// A reply from a different device type is reported as passed with no expected
				// text, yet returns false so the caller knows the type did not match.
				mySequenceControl.MessageEventStepEvaluate(true, anwser_text, answer_comment, "");
				return false;
			}
			else if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				if (current_device_type == expected_device_type)
				{
					device_type_supported = false;
					test_passed = false;
					// The expected type gave no answer, so the check fails and the type is marked
					// unsupported.
					MessageErrorOnAnyAnswer(dali_result, error_message, expected_anwser_text);
				}
				else
				{
					// A timeout from any other device type is accepted as normal behaviour.
					mySequenceControl.MessageEventStepEvaluate(true, GetAnswerTimeout(), timeout_comment, "");
				}
			}
			else 
			{
				test_passed = false;
				if (current_device_type == expected_device_type)
				{
					// A bus or interface error leaves the type marked supported, because the
					// missing reply does not prove it is unsupported.
					device_type_supported = true;
					MessageErrorOnAnyAnswer(dali_result, "Error : QUERY EXTENDED VERSION NUMBER failed", expected_anwser_text);
				}
				else
				{
					MessageErrorOnAnyAnswer(dali_result, "Error : QUERY EXTENDED VERSION NUMBER failed", "");
				}
			}
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear responds with extended version number (or not in case of a Control Gear of type 6) and whether the reported device_type supports extended version number
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="answer_comment">Comment in case of an expected answer</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="device_type_supported">Is a device type supported</param>
		public static void CheckDeviceTypeVersionNumber(
			cDaliResultTestsequences dali_result,
			string fail_message,
			string answer_comment,
			string timeout_comment,
			ref bool test_passed,
			ref bool device_type_supported)
		{
			string expected_anwser_text = GetAnswerAnyReply();

			CheckDeviceTypeVersionNumber(
				dali_result,
				fail_message,
				answer_comment,
				timeout_comment,
				expected_anwser_text,
				ref test_passed,
				ref device_type_supported);
		}

		/// <summary>
		/// Check whether the Control Gear responds with extended version number (or not in case of a Control Gear of type 6) and whether the reported device_type supports extended version number
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="answer_comment">Comment in case of an expected answer</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="device_type_supported">Is a device type supported</param>
		public static void CheckDeviceTypeVersionNumber(
			cDaliResultTestsequences dali_result,
			string fail_message,
			string answer_comment,
			string timeout_comment,
			string expected_message,
			ref bool test_passed,
			ref bool device_type_supported)
		{
			string anwser_text = GetAnswerString(dali_result);
			if (dali_result.relevant_result.IsAnswer() == true)
			{
				device_type_supported = true;
				mySequenceControl.MessageEventStepEvaluate(true, anwser_text, answer_comment, expected_message);
				return;
			}
			else if (dali_result.relevant_result.IsNoAnswer() == true)
			{
				// A timeout counts as a passed step but marks the device type as unsupported.
				device_type_supported = false;
				mySequenceControl.MessageEventStepEvaluate(true, GetAnswerTimeout(), timeout_comment, expected_message);
				return;
			}

			test_passed = false;
			// After an error, support is assumed so later steps for this device type still run.
			device_type_supported = true;
			MessageErrorOnAnyAnswer(dali_result, fail_message, expected_message);
		}

		/// <summary>
		/// Check whether the Control Gear responds with physical min level if it is expected to be dimmable
		/// Or answer without any PHM if it is expected to be non dimmable
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="dimmable">Is reported as dimmable</param>
		/// <param name="phm">Physical minimum level, 254 if not dimmable</param>
		/// <param name="msg_1_5">message layout of IEC 62386-102:2011</param>
		public static void CheckDimmable(
			cDaliResultTestsequences dali_result,
			ref bool test_passed,
			ref bool dimmable,
			ref byte phm,
			bool msg_1_5)
		{

			string expected_anwser_text = GetAnswerString(dali_result);
			string error_message = "";

			// The 254 test reads GetAnswer() before IsAnswer() is checked, so the comment text is
			// set even when the reply is a timeout or error; it only reaches the report on the
			// answer path below.
			if ((msg_1_5 == true) && (dali_result.relevant_result.GetAnswer() == 254))
			{
				error_message = "Non dimmable control gear";
			}
			else if ((msg_1_5 == false) && (dali_result.relevant_result.GetAnswer() == 254))
			{
				error_message = "Control gear not dimmable";
			}

			if (dali_result.relevant_result.IsAnswer() == true)
			{
				phm = dali_result.relevant_result.GetAnswer();
				// A physical minimum level of 254 marks the gear as non dimmable; every other
				// answered value counts as dimmable.
				dimmable = (phm != 254);
				mySequenceControl.MessageEventStepEvaluate(true, expected_anwser_text, error_message, "");
				return;
			}

			test_passed = false;

			// On any failed query phm is forced to 254, so callers see a non dimmable gear rather
			// than a stale level.
			phm = 254;
			dimmable = false;
			MessageErrorOnAnyAnswer(dali_result, "Error : QUERY PHYSICAL MINIMUM LEVEL failed", "");
		}

		/// <summary>
		/// Get the physical min level from a Control Gear
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="physical_min_level">PHM</param>
		public static void GetPHM(
			cDaliResultTestsequences dali_result,
			ref bool test_passed,
			ref byte physical_min_level)
		{
			// A failed query makes ExpectAnyAnswer set physical_min_level to 0.
			ExpectAnyAnswer(dali_result, "Error : QUERY PHYSICAL MINIMUM LEVEL failed", ref test_passed, ref physical_min_level);
		}

		/// <summary>
		/// Get the physical min level from a Control Gear, control gears with physical min level 254 will be reported as non dimmable
		/// </summary>
		/// <param name="dali_result">Control Gear response</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <param name="physical_min_level">PHM</param>
		/// <param name="dimmable">Is dimmable</param>
		public static void GetPHM(
			cDaliResultTestsequences dali_result,
			ref bool test_passed,
			ref bool dimmable,
			ref byte physical_min_level)
		{
			bool answer_ok = ExpectAnyAnswer(dali_result, "Error : QUERY PHYSICAL MINIMUM LEVEL failed", ref test_passed, ref physical_min_level);
			// Dimmable is only true when the query succeeded and the level is not 254.
			dimmable = answer_ok && (physical_min_level != 254);
		}

		#region check
		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="mask">answer mask</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionEqual(
			byte? answer,
			byte expected_answer,
			byte mask,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			// The step is opened before the outcome is known, so each path below must close it
			// with exactly one evaluate call.
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				// Unlike the expect methods, both sides are masked here, so expected_answer may
				// carry bits outside the mask.
				if ((((byte)answer) & mask) == (expected_answer & mask))
				{
					mySequenceControl.MessageEventStepEvaluate(true, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(true, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				// A null answer counts as not matching, but the step itself is still reported as
				// passed with "not valid".
				mySequenceControl.MessageEventStepEvaluate(true, "not valid", notok_comment, "");
				return false;
			}
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionEqual(
			byte? answer,
			byte expected_answer,
			string ok_comment,
			string notok_comment)
		{
			// The step name shows the expected value in decimal, such as "answer = 5 ?".
			return CheckConditionEqual(answer, expected_answer, 255, "answer = " + expected_answer + " ?", ok_comment, notok_comment);
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionEqual(
			byte? answer,
			byte expected_answer,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			return CheckConditionEqual(answer, expected_answer, 255, step_name, ok_comment, notok_comment);
		}

		/// <summary>
		/// Check some answer if a specified theste state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="mask">answer mask</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionNotEqual(
			byte? answer,
			byte expected_answer,
			byte mask,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				if ((((byte)answer) & mask) != (expected_answer & mask))
				{
					mySequenceControl.MessageEventStepEvaluate(true, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(true, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				mySequenceControl.MessageEventStepEvaluate(true, "not valid", notok_comment, "");
				return false;
			}
		}


		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionNotEqual(
			byte? answer,
			byte expected_answer,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			return CheckConditionNotEqual(answer, expected_answer, 255, step_name, ok_comment, notok_comment);
		}

		/// <summary>
		/// Check some answer if a specified theste state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionLower(
			byte? answer,
			byte expected_answer,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				if (((byte)answer) < expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(true, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				mySequenceControl.MessageEventStepEvaluate(true, "not valid", notok_comment, "");
				return false;
			}
		}

		/// <summary>
		/// Check some answer if a specified theste state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer_low">expected answer lower limit</param>
		/// <param name="expected_answer_high">expected answer upper limit</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionBetween(
			byte? answer,
			byte expected_answer_low,
			byte expected_answer_high,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			return CheckConditionBetween(answer, expected_answer_low, expected_answer_high, step_name, ok_comment, notok_comment, true, true);
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer_low">expected answer lower limit</param>
		/// <param name="expected_answer_high">expected answer upper limit</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <param name="is_ok_passed">Should true be set if the test is ok</param>
		/// <param name="is_notok_passed">Should true be set if the test is not ok</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionBetween(
			byte? answer,
			byte expected_answer_low,
			byte expected_answer_high,
			string step_name,
			string ok_comment,
			string notok_comment,
			bool is_ok_passed,
			bool is_notok_passed)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				// Both limits are exclusive: with low 10 and high 20, only 11 to 19 pass.
				if ((expected_answer_low < ((byte)answer)) && (((byte)answer) < expected_answer_high))
				{
					mySequenceControl.MessageEventStepEvaluate(is_ok_passed, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(is_notok_passed, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				// A null answer uses the same pass flag as a failed range check.
				mySequenceControl.MessageEventStepEvaluate(is_notok_passed, "not valid", notok_comment, "");
				return false;
			}
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionLower(
			double? answer,
			double expected_answer,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				if (((double)answer) < expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(true, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				mySequenceControl.MessageEventStepEvaluate(true, "not valid", notok_comment, "");
				return false;
			}
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer">expected answer</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionHigher(
			double? answer,
			double expected_answer,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				if (((double)answer) > expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(true, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				mySequenceControl.MessageEventStepEvaluate(true, "not valid", notok_comment, "");
				return false;
			}
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer_low">expected answer minimum (exclusive)</param>
		/// <param name="expected_answer_high">expected answer maximum (exclusive)</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionBetween(
			double? answer,
			double expected_answer_low,
			double expected_answer_high,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			return CheckConditionBetween(answer, expected_answer_low, expected_answer_high, step_name, ok_comment, notok_comment, true, true);
		}

		/// <summary>
		/// Check some answer if a specified thester state exist
		/// </summary>
		/// <param name="answer">Answer the check may be performed on</param>
		/// <param name="expected_answer_low">expected answer minimum (exclusive)</param>
		/// <param name="expected_answer_high">expected answer maximum (exclusive)</param>
		/// <param name="step_name">name of the step</param>
		/// <param name="ok_comment">comment if the check is OK</param>
		/// <param name="notok_comment">comment if the check failed</param>
		/// <param name="is_ok_passed">Should true be set if the test is ok</param>
		/// <param name="is_notok_passed">Should true be set if the test is not ok</param>
		/// <returns>Did check succeed</returns>
		public static bool CheckConditionBetween(
			double? answer,
			double expected_answer_low,
			double expected_answer_high,
			string step_name,
			string ok_comment,
			string notok_comment,
			bool is_ok_passed,
			bool is_notok_passed)
		{
			mySequenceControl.MessageEventStep(step_name, false);
			if (answer != null)
			{
				// Both limits are exclusive; an answer equal to either limit reports "NO".
				if ((expected_answer_low < ((double)answer)) && (((double)answer) < expected_answer_high))
				{
					mySequenceControl.MessageEventStepEvaluate(is_ok_passed, "YES", ok_comment, "");
					return true;
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(is_notok_passed, "NO", notok_comment, "");
					return false;
				}
			}
			else
			{
				mySequenceControl.MessageEventStepEvaluate(is_notok_passed, "not valid", notok_comment, "");
				return false;
			}
		}
		#endregion

		#region complex answer evaluation
		#region expect any and check

		/// <summary>
		/// Expect answer and check a condition (given answer = expected_answer), execute OK on expected_answer = answer
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="expected_answer"></param>
		/// <param name="test_passed"></param>
		/// <returns></returns>
		public static bool? ExpectAnyAnswerAndCheckConditionEqual(
			cDaliResultTestsequences dali_result,
			string error_msg,
			ref bool test_passed,
			bool ok_path_on_error,
			byte expected_answer,
			byte mask,
			string step_name,
			string ok_comment,
			string notok_comment)
		{
			byte answer = 0;
			// Any valid reply is enough to reach the condition check; failures have already been
			// reported by ExpectAnyAnswer.
			bool check_ok = ExpectAnyAnswer(dali_result, error_msg, ref test_passed, ref answer);
			if (check_ok == true)
			{
				if (CheckConditionEqual(answer, expected_answer, mask, step_name, ok_comment, notok_comment) == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// ok_path_on_error picks which comment goes with the "not valid" line, so a caller
				// can attach the failure to either branch of its decision.
				if (ok_path_on_error == true)
				{
					mySequenceControl.MessageEventStepEvaluate(false, "not valid", ok_comment, "");
				}
				else
				{
					mySequenceControl.MessageEventStepEvaluate(false, "not valid", notok_comment, "");
				}
				// Null tells the caller that no answer existed to check, which is separate from a
				// check that ran and failed.
				return null;
			}
		}


		/// <summary>
		/// Expect any answer and check whether it is > 0 (memory bank 1 accessible)
		/// </summary>
		/// <param name="dali_result"></param>
		/// <param name="test_passed"></param>
		/// <returns></returns>
		public static bool ExpectAnyAnswerAndCheckMemoryBank1(cDaliResultTestsequences dali_result, string error_message, ref bool test_passed)
		{
			bool? check_result = ExpectAnyAnswerAndCheckConditionEqual(
				dali_result,
				error_message,
				ref test_passed,
				true,
				0,
				255,
				"answer > 0?",
				"Memory bank 1 not accessible",
				"");

			// The result is inverted on purpose: the equality check tests for answer == 0, so a
			// match (true) means memory bank 1 is not accessible and returns false, while a
			// mismatch means answer > 0 and returns true.
			if (check_result == true)
			{
				return false;
			}
			else if (check_result == false)
			{
				return true;
			}
			else
			{
				// A null result means no valid answer arrived, which is reported as not
				// accessible.
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="dss_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cDSSResultTestsequences dss_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string expected_anwser_text = GetAnswerString(expected_answer);
			if (dss_result.valid == true)
			{
				// Only the low byte of value is shown and compared; higher bits are ignored.
				string anwser_text = GetAnswerString((byte)(dss_result.value & 255));
				if ((dss_result.value & 255) == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			// An invalid DSS result is reported as an interface error, whatever its cause.
			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response lies within the specified limits
		/// </summary>
		/// <param name="dss_result">Control Gear response</param>
		/// <param name="expected_answer_low">expected answer minimum (inclusive)</param>
		/// <param name="expected_answer_high">expected answer maximum (inclusive)</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswerBetween(cDSSResultTestsequences dss_result
			, byte expected_answer_low
			, byte expected_answer_high
			, string error_message
			, ref bool test_passed)
		{
			string expected_anwser_text = GetValue(expected_answer_low) + " <= answer <= " + GetValue(expected_answer_high);
			if (dss_result.valid == true)
			{
				string anwser_text = GetAnswerString((byte)(dss_result.value & 255));
				// Both limits are inclusive here, which differs from CheckConditionBetween.
				if (((dss_result.value & 255) >= expected_answer_low) && ((dss_result.value & 255) <= expected_answer_high))
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response is not the specified answer
		/// </summary>
		/// <param name="dss_result">Control Gear response</param>
		/// <param name="not_expected_answer">Not expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer not as specified</returns>
		public static bool ExpectAnswerNot(cDSSResultTestsequences dss_result
			, byte not_expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string condition_value = GetValue(not_expected_answer);
			string expected_anwser_text = "answer != " + condition_value;
			if (dss_result.valid == true)
			{
				string anwser_text = GetAnswerString((byte)(dss_result.value & 255));
				if ((dss_result.value & 255) != not_expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer
		/// </summary>
		/// <param name="knx_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer(cKNXResultTestsequences knx_result
			, byte expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string expected_anwser_text = GetAnswerString(expected_answer);
			if (knx_result.valid == true)
			{
				string anwser_text = GetAnswerString((byte)(knx_result.value & 255));
				if ((knx_result.value & 255) == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			// An invalid KNX result is reported as an interface error.
			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Set test state for evaluation results dependig of condition and show comment
		/// </summary>
		/// <param name="knx_result"></param>
		/// <param name="expected_answer"></param>
		/// <param name="test_state"></param>
		/// <returns></returns>
		public static bool? ExpectAnyAnswerAndReturnEqual(cKNXResultTestsequences knx_result
			, byte expected_answer
			, string true_comment
			, string false_comment
			, ref cTestState test_state
			)
		{
			if (knx_result.valid == true)
			{
				string anwser_text = GetAnswerString((byte)(knx_result.value & 255));
				if ((knx_result.value & 255) == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, true_comment, "");
					return true;
				}
				// A mismatch is reported as passed, because the return value only picks a branch
				// and does not fail the test.
				mySequenceControl.MessageEventStepEvaluate(true, anwser_text, false_comment, "");
				return false;
			}

			string error_text = GetAnswerError();
			// An invalid KNX result aborts the whole sequence, not only this step; a valid
			// mismatch is still reported as passed with false_comment.
			test_state.test_passed = false;
			test_state.test_aborted = true;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, "Sequence Aborted due to fatal error!", "");
			return null;
		}

		/// <summary>
		/// Check whether the Control Gear response is not the specified answer
		/// </summary>
		/// <param name="knx_result">Control Gear response</param>
		/// <param name="not_expected_answer">Not expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer not as specified</returns>
		public static bool ExpectAnswerNot(cKNXResultTestsequences knx_result
			, byte not_expected_answer
			, string error_message
			, ref bool test_passed)
		{
			string condition_value = GetValue(not_expected_answer);
			string expected_anwser_text = "answer != " + condition_value;
			if (knx_result.valid == true)
			{
				string anwser_text = GetAnswerString((byte)(knx_result.value & 255));
				if ((knx_result.value & 255) != not_expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer (2 byte information)
		/// </summary>
		/// <param name="knx_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer2Bytes(cKNXResultTestsequences knx_result
			, ushort expected_answer
			, string error_message
			, ref bool test_passed)
		{
			// The expected value is split high byte first so it prints in the same order as the
			// received value.
			byte[] expected_message = new byte[] { (byte)((expected_answer >> 8) & 255), (byte)(expected_answer & 255) };
			string expected_anwser_text = GetAnswerString(expected_message);
			if (knx_result.valid == true)
			{
				// The high byte comes first, so the text reads in the same order as the expected
				// bytes.
				byte[] received_message = new byte[] { (byte)((knx_result.value >> 8) & 255), (byte)(knx_result.value & 255) };
				string anwser_text = GetAnswerString(received_message);
				// Only the low 16 bits are compared; for example 0x00011234 matches an expected
				// 0x1234.
				if ((knx_result.value & 65535) == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		/// <summary>
		/// Check whether the Control Gear response has a specified answer (4 byte information)
		/// </summary>
		/// <param name="knx_result">Control Gear response</param>
		/// <param name="expected_answer">Expected answer</param>
		/// <param name="error_message">Error message</param>
		/// <param name="test_passed">Set false if check fails</param>
		/// <returns>Is answer as expected</returns>
		public static bool ExpectAnswer4Bytes(cKNXResultTestsequences knx_result
			, uint expected_answer
			, string error_message
			, ref bool test_passed)
		{
			byte[] expected_message = new byte[] { (byte)((expected_answer >> 24) & 255), (byte)((expected_answer >> 16) & 255), (byte)((expected_answer >> 8) & 255), (byte)(expected_answer & 255) };
			string expected_anwser_text = GetAnswerString(expected_message);
			if (knx_result.valid == true)
			{
				byte[] received_message = new byte[] { (byte)((knx_result.value >> 24) & 255), (byte)((knx_result.value >> 16) & 255), (byte)((knx_result.value >> 8) & 255), (byte)(knx_result.value & 255) };
				string anwser_text = GetAnswerString(received_message);
				// All 32 bits are compared after the cast, so a negative value matches its
				// unsigned two's complement pattern.
				if ((uint)knx_result.value == expected_answer)
				{
					mySequenceControl.MessageEventStepEvaluate(true, anwser_text, "", expected_anwser_text);
					return true;
				}

				test_passed = false;
				mySequenceControl.MessageEventStepEvaluate(false, anwser_text, error_message, expected_anwser_text);
				return false;
			}

			string error_text = GetAnswerError();
			test_passed = false;
			mySequenceControl.MessageEventStepEvaluate(false, error_text, error_message, expected_anwser_text);
			return false;
		}

		#endregion
	}
}
