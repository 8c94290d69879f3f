/*
 * CAN 适配器的替身（共享库）：程序 CanHelper 经 DllImport("vcican") 调用的 VCI_* 接口。
 * 没有真实硬件：CAN 帧经本机 TCP 交给电池管理板替身（stubs/BmsBoard --can-port N，见 Can.cs），
 * 由同一套 EF / YD/T1363 处理应答。
 * 替身地址：环境变量 BMS_CAN_ADDR=主机:端口，未设时为 localhost:6500。
 * 构建：gcc -shared -fPIC -o stubs/vcican/libvcican.so stubs/vcican/vcican.c
 * Mono 在 BMS_TOOL.exe 所在目录或 LD_LIBRARY_PATH 中找 libvcican.so。
 *
 * 接口（本替身与 CanHelper 的约定；type/index/can 三个参数替身不区分）：
 *   VCI_OpenDevice(type, index, reserved)           连接替身；1 成功，0 失败
 *   VCI_InitCAN(type, index, can, btr0, btr1)       记下位定时（Can_API.cs CanBaudRate 的高、低字节）
 *   VCI_StartCAN(type, index, can)                  把位定时告诉替身，开始收发
 *   VCI_Transmit(type, index, can, frames, n)       发 n 帧，返回发出的帧数
 *   VCI_Receive(type, index, can, frames, size, ms) 最多等 ms 毫秒，返回收到的帧数（至多 size）
 *   VCI_CloseDevice(type, index)
 *   帧 CanFrame { uint32 id; uint8 len; uint8 data[8]; }（16 字节，末 3 字节为填充）
 *
 * CAN 帧约定（CanHelper 与 Can.cs 共用）：
 *   标准帧 11 位 ID：请求 0x600+目标地址（0x6FF 发给总线上所有包），应答 0x700+应答包的地址。
 *   一个串口帧（EF 帧或 YD/T1363 帧）按顺序切成每段至多 7 字节，每段一个 CAN 帧：
 *   data[0] 为段头，bit7 = 最后一段，bit0~6 = 段序号（0 起，模 128）；data[1..len-1] 为该段字节。
 *   例：EF 01 FB 00 FF 04 16（7 字节）→ ID 0x601，len 8，data 80 EF 01 FB 00 FF 04 16。
 *
 * TCP 上的记录（每条 13 字节）：id 4 字节小端、len 1 字节、data 8 字节。
 * id 0xFFFFFFFF 为控制记录，data[0..1] = BTR0、BTR1（StartCAN 时发出；替身位速率不同则不应答）。
 */
#define _GNU_SOURCE
#include <errno.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

typedef struct
{
    uint32_t id;
    uint8_t len;
    uint8_t data[8];
} CanFrame;

#define REC 13
#define CTRL_ID 0xFFFFFFFFu

static int sock = -1;
static uint8_t btr[2];
static uint8_t rx[REC];
static int rxn;

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (long long)t.tv_sec * 1000 + t.tv_nsec / 1000000;
}

static int send_all(const uint8_t *b, size_t n)
{
    while (n > 0)
    {
        ssize_t r = send(sock, b, n, MSG_NOSIGNAL);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            return 0;
        b += r;
        n -= (size_t)r;
    }
    return 1;
}

static void put_record(uint8_t *p, uint32_t id, uint8_t len, const uint8_t *data)
{
    p[0] = (uint8_t)id;
    p[1] = (uint8_t)(id >> 8);
    p[2] = (uint8_t)(id >> 16);
    p[3] = (uint8_t)(id >> 24);
    p[4] = len;
    memcpy(p + 5, data, 8);
}

unsigned int VCI_OpenDevice(unsigned int type, unsigned int index, unsigned int reserved)
{
    char host[256] = "localhost", port[32] = "6500";
    const char *env = getenv("BMS_CAN_ADDR");
    struct addrinfo hints, *res, *ai;
    int one = 1;

    if (sock >= 0)
        return 1;
    if (env && *env)
    {
        const char *c = strrchr(env, ':');
        size_t hl = c ? (size_t)(c - env) : strlen(env);
        if (hl >= sizeof host)
            return 0;
        memcpy(host, env, hl);
        host[hl] = 0;
        if (c && c[1])
        {
            strncpy(port, c + 1, sizeof port - 1);
            port[sizeof port - 1] = 0;
        }
    }
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &res) != 0)
        return 0;
    for (ai = res; ai; ai = ai->ai_next)
    {
        sock = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (sock < 0)
            continue;
        if (connect(sock, ai->ai_addr, ai->ai_addrlen) == 0)
            break;
        close(sock);
        sock = -1;
    }
    freeaddrinfo(res);
    if (sock < 0)
        return 0;
    /* 每次 Transmit 一次写出，不等合并 */
    setsockopt(sock, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    rxn = 0;
    return 1;
}

unsigned int VCI_InitCAN(unsigned int type, unsigned int index, unsigned int can, unsigned char btr0, unsigned char btr1)
{
    if (sock < 0)
        return 0;
    btr[0] = btr0;
    btr[1] = btr1;
    return 1;
}

unsigned int VCI_StartCAN(unsigned int type, unsigned int index, unsigned int can)
{
    uint8_t rec[REC], data[8] = {0};
    if (sock < 0)
        return 0;
    data[0] = btr[0];
    data[1] = btr[1];
    put_record(rec, CTRL_ID, 2, data);
    return (unsigned int)send_all(rec, REC);
}

unsigned int VCI_Transmit(unsigned int type, unsigned int index, unsigned int can, const CanFrame *frames, unsigned int n)
{
    uint8_t *buf;
    unsigned int i, ok;
    if (sock < 0 || n == 0)
        return 0;
    buf = malloc((size_t)n * REC);
    if (!buf)
        return 0;
    for (i = 0; i < n; i++)
        put_record(buf + (size_t)i * REC, frames[i].id, frames[i].len > 8 ? 8 : frames[i].len, frames[i].data);
    ok = (unsigned int)send_all(buf, (size_t)n * REC);
    free(buf);
    return ok ? n : 0;
}

unsigned int VCI_Receive(unsigned int type, unsigned int index, unsigned int can, CanFrame *frames, unsigned int size, int wait_ms)
{
    unsigned int n = 0;
    long long end = now_ms() + wait_ms;
    if (sock < 0)
        return 0;
    while (n < size)
    {
        /* 已有帧时只取立即可读的，否则等到时限 */
        long long left = n > 0 ? 0 : end - now_ms();
        struct pollfd p = {sock, POLLIN, 0};
        int pr = poll(&p, 1, left < 0 ? 0 : (int)left);
        if (pr < 0 && errno == EINTR)
            continue;
        if (pr <= 0)
            break;
        ssize_t r = recv(sock, rx + rxn, (size_t)(REC - rxn), 0);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
        {
            /* 替身断开：之后的收发都失败 */
            close(sock);
            sock = -1;
            break;
        }
        rxn += (int)r;
        if (rxn == REC)
        {
            frames[n].id = (uint32_t)rx[0] | (uint32_t)rx[1] << 8 | (uint32_t)rx[2] << 16 | (uint32_t)rx[3] << 24;
            frames[n].len = rx[4] > 8 ? 8 : rx[4];
            memcpy(frames[n].data, rx + 5, 8);
            n++;
            rxn = 0;
        }
    }
    return n;
}

unsigned int VCI_CloseDevice(unsigned int type, unsigned int index)
{
    if (sock >= 0)
        close(sock);
    sock = -1;
    rxn = 0;
    return 1;
}
