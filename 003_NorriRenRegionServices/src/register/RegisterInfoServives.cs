/*
 * Wraps the licence registration calls of the lower layer and turns their replies into simple
 * results. Every method creates a fresh RegisterInfrastruture, calls one of its methods, logs the
 * raw reply at DEBUG level and then reads it as a MessageInfo, where code 200 marks success. The
 * methods share only the logger, so they can be called in any order. Exceptions from the lower
 * layer or from JSON parsing are rethrown unchanged.
 */
using NorriRen.Infrastructure.register;
using NorriRen.Net.Logs;
using NorriRen.Net.Model;
using NorriRen.Region.IServices.register;
using Newtonsoft.Json;
using System;

namespace NorriRen.Region.Services.register
{
    public class RegisterInfoServives : IRegisterInfoServives
    {
        Logger logger = new Logger();

        public RegisterInfoServives()
        {

        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        public string GetmachineCode()
        {
            try
            {
                RegisterInfrastruture infrastruture = new RegisterInfrastruture();
                string result = infrastruture.machineCode();
                logger.Loggerlog("DEBUG", "获取机器码 返回：" + result);
                MessageInfo jarr = JsonConvert.DeserializeObject<MessageInfo>(result);
                // Both conditions must hold for the body to be returned; a reply with code 500, or
                // code 200 with no body, gives an empty string instead of an exception.
                if (jarr.code == 200 && jarr.body != null)
                {

                    return jarr.body.ToString();
                }
                return "";
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 机器码注册
        /// </summary>
        public bool Registered(string machineCode, string regCode)
        {
            try
            {
                RegisterInfrastruture infrastruture = new RegisterInfrastruture();
                string result = infrastruture.registered(machineCode, regCode);
                logger.Loggerlog("DEBUG", "机器码注册 返回：" + result);
                MessageInfo jarr = JsonConvert.DeserializeObject<MessageInfo>(result);
                // A 200 reply without a body still counts as a failed registration here.
                if (jarr.code == 200 && jarr.body != null)
                {

                    return true;
                }
                return false;
            }
            catch (Exception)
            {

                throw;
            }
        }



        /// <summary>
        /// 生成注册码
        /// </summary>
        public string regcode(string machineCode)
        {
            try
            {
                RegisterInfrastruture infrastruture = new RegisterInfrastruture();
                string result = infrastruture.regCode(machineCode);
                logger.Loggerlog("DEBUG", "生成注册码，用于管理员 返回：" + result);
                // The reply is passed back unparsed, so callers must read its status themselves.
                return result;
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// 注册状态
        /// </summary>
        public bool IsRegister()
        {
            try
            {
                RegisterInfrastruture infrastruture = new RegisterInfrastruture();
                string result = infrastruture.isRegister();
                logger.Loggerlog("DEBUG", "IsRegister 返回：" + result);
                MessageInfo jarr = JsonConvert.DeserializeObject<MessageInfo>(result);
                // Only the code is checked, so a 200 reply counts as registered even when its body
                // is null.
                if (jarr.code == 200)
                {

                    return true;
                }
                return false;
            }
            catch (Exception)
            {

                throw;
            }
        }

    }




}
