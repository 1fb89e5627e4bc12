using System;
using OpenNETCF.Net;
using CbScaleCommunication;

namespace CbWeightViewer.ScaleDevice
{
    /// <summary>
    /// Wrapper class to handle checksum verified local communication
    /// </summary>
    internal class EncryptedCommunication : LocalCommunication
    {
        /// <summary>
        /// Command type code sent with Check requests.
        /// </summary>
        const Int32 pCommandTypeCheck = 6;

        /// <summary>
        /// Request scale information and verify the response checksum
        /// </summary>
        /// <param name="instance">Scale instance</param>
        /// <param name="command">Command to send</param>
        /// <returns>Local communication response struct</returns>
        protected override RESPONSE_STRUCT requestInfo(char instance, COMMAND_STRUCT command)
        {
            // The base reply is accepted only if the CRC16 of its value bytes equals the checksum
            // field, so a corrupted reply never reaches a caller.
            RESPONSE_STRUCT answer = base.requestInfo(instance, command);
            ushort crc = Cryptography.GetCRC16(answer.VarValue);
            if (crc != answer.Checksum)
            {
                // A mismatch throws a plain Exception, not InvalidResultException, so callers that
                // only catch the scale exceptions will not catch it.
                throw new Exception("Checksum not verified!");
            }
            return answer;
        }

        /// <summary>
        /// Send a check command for a variable
        /// </summary>
        /// <param name="scale">Scale instance</param>
        /// <param name="name">Variable name</param>
        /// <param name="value">Variable value</param>
        /// <returns>Value returned by the scale</returns>
        internal String Check(char scale, string name, String value)
        {
            COMMAND_STRUCT localCmd = new COMMAND_STRUCT();
            localCmd.WeightBlock = false;
            localCmd.CmdType = pCommandTypeCheck;
            localCmd.CmdNum = 1;

            // Name and value are packed into fixed-size byte fields of 200 and 400 bytes.
            localCmd.VarName = stringToBytes(name, 200);
            localCmd.VarValue = stringToBytes(value, 400);

            var answer = this.requestInfo(scale, localCmd);

            String returnValue = bytesToString(answer.VarValue, 0);
            // An empty reply is treated as a failure and reported with the name and value that
            // were sent.
            if (string.IsNullOrEmpty(returnValue))
            {
                var messageError = string.Format("Check Name = {0} Value = {1}", name, value);
                throw new Exception(messageError);
            }

            // The reply is compared in upper case, so "Not valid" and "protected" in any letter
            // case are both rejected.
            switch(returnValue.ToUpper())
            {
                case "NOT VALID" :
                case "PROTECTED" :
                    var messageProtectedError = string.Format("Check Name = {0} Value = {1} Return = {2}", name, value, returnValue);
                    throw new Exception(messageProtectedError);
            }

            return returnValue;
        }
    }
}
